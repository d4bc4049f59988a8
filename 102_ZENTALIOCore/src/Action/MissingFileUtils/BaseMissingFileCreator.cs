/*
 * Base for creators that take QSOs through Process and return text through GetContent. It keeps
 * the callsign set by BeginUpdates and a parameter set.
 */
namespace ZENTALIO.Core.Action.MissingFileUtils
{
    using System;

    using ZENTALIO.Core.Base;

    public abstract class BaseMissingFileCreator : BaseActionSiteItem, IMissingFileCreator
    {
        string callsign;
        IStringParams m_params;

        public abstract void Process(IQSO qso);

        public abstract string GetContent();

        public string Callsign
        {
            get { return callsign ?? string.Empty; }
            protected set { callsign = value; }
        }

        public IStringParams Params
        {
            get
            {
                // Created on first read, so assigning null to Params gives a new StringParams on
                // the next read.
                if (m_params == null)
                {
                    return m_params = new StringParams();
                }
                return m_params;
            }
            set { m_params = value; }
        }

        public virtual void BeginUpdates(string callsign)
        {
            this.callsign = callsign;
        }

        public virtual void EndUpdates()
        {
        }
    }
}
