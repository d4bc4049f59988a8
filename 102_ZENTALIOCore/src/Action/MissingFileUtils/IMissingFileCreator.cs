using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Action.MissingFileUtils
{
    /// <summary>
    /// API to creating missing file claims from current tournament Log.
    /// </summary>
    public interface IMissingFileCreator : IActionSiteItem
    {
        /// <summary>
        /// Universal parameters that will be sampled from custom implementators.
        /// It provides a possibility a configure container dynamically.
        /// This possibility is same for fill-aroud Settings Page from custom settings
        /// propagated in ICustomActionFactory.
        /// </summary>
        IStringParams Params { get; set; }

        /// <summary>
        /// Start missing file container.
        /// </summary>
        /// <param name="callsign">this is std callsign from missing file.</param>
        void BeginUpdates(string callsign);
        
        /// <summary>
        /// Add QSO from parsed current tournament Log. 
        /// Note that it is possible to call this from parallel background threads.
        /// </summary>
        void Process(IQSO qso);

        /// <summary>
        /// Stop missing file container.
        /// </summary>
        void EndUpdates();

        /// <summary>
        /// Get result claim for previous BeginUpdated...Process...Ens.
        /// </summary>
        /// <returns></returns>
        string GetContent();
    }
}
