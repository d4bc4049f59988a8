/*
 * Any object attached to an action site through a settable Site property.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface IActionSiteItem
    {
        IActionSite Site { get; set; }
    }
}
