/*
 * Makes the default SWL action factory judge entries with this contest's SWLReferee.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.R3PChamp11
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }
    }
}
