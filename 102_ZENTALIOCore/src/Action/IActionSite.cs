/*
 * Context shared by site items: identity, two action factories, tournament, settings, check
 * parameters and utilities, all exposed as read-only properties.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IActionSite
    {
        string GetIdentity();

        IActionFactory ActionFactory { get; }
        SWL.ISWLActionFactory SWLActionFactory { get; }
        Project.Tournament Tournament { get; }
        Setup.ISettingsFacade Settings { get; }
        IActionParams ActionParams { get; }
        IActionSiteUtils Utils { get; }
    }
}
