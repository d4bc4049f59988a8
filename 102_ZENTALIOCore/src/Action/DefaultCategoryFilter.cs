namespace ZENTALIO.Core.Action
{
    using System;
    using ZENTALIO.Core.Utils;

    /// <summary>
    /// Approves a QSO when it matches the selected category bands and modes. A list left at Empty
    /// skips its own test, so a filter with neither list set approves everything. The mode test
    /// compares the QSO mode code (CW, PH, FM, RY, DG) against the selected modes. The band test
    /// looks up the band of the QSO frequency in kHz. GetCaption builds a label from whichever
    /// lists are set.
    /// </summary>
    public class DefaultCategoryFilter : CustomCategoryFilter
    {
        private CategoryBands bands;
        private CategoryModes modes;

        public CategoryBands Bands
        {
            get { return bands ?? (bands = new CategoryBands()); }
            set { this.bands = value; }
        }

        public CategoryModes Modes
        {
            get { return modes ?? (modes = new CategoryModes()); }
            set { this.modes = value; }
        }

        public override bool Approve(IQSO qso)
        {
            // Both results start as true, so an Empty list never rejects.
            bool result1 = true, result2 = true;

            if (this.Modes.Value != CategoryModeEnum.Empty)
            {
                result1 = this.IsConformMode(qso);
            }
            if (this.Bands.Value != CategoryBandEnum.Empty)
            {
                result2 = this.IsConformBand(qso);
            }
            return result1 && result2;
        }

        /// <summary>
        /// A match on any one selected mode is enough, and MIXED approves every QSO whatever its
        /// mode. SSB matches the code "PH": with Modes {SSB}, a QSO mode of "ph" passes because
        /// case is ignored.
        /// </summary>
        protected virtual bool IsConformMode(IQSO qso)
        {
            if (this.Modes.Contains(CategoryModeEnum.MIXED))
            {
                return true;
            }
            if (this.Modes.Contains(CategoryModeEnum.CW) && qso.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (this.Modes.Contains(CategoryModeEnum.SSB) && qso.Fields.Mode.Equals("PH", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (this.Modes.Contains(CategoryModeEnum.FM) && qso.Fields.Mode.Equals("FM", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (this.Modes.Contains(CategoryModeEnum.RTTY) && qso.Fields.Mode.Equals("RY", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (this.Modes.Contains(CategoryModeEnum.DIGI) && qso.Fields.Mode.Equals("DG", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        protected virtual bool IsConformBand(IQSO qso)
        {
            if (this.Bands.Contains(CategoryBandEnum.ALL))
            {
                return true;
            }
            // A frequency outside every known band gives null, and the QSO fails unless ALL is
            // selected.
            Band band = Core.Utils.Bands.GetBand(qso.Fields.FreqKHz);
            return band != null && this.Bands.Contains(band.CategoryBand);
        }

        public override string GetCaption()
        {
            string s1 = string.Empty;
            string s2 = string.Empty;

            if (this.Bands.Value != CategoryBandEnum.Empty)
            {
                s1 = this.Bands.ToString();
            }
            if (this.Modes.Value != CategoryModeEnum.Empty)
            {
                s2 = this.Modes.ToString();
            }

            // Both lists set give "bands/modes", only one set gives that one alone, and neither
            // set gives an empty string.
            if (!string.IsNullOrEmpty(s1) && !string.IsNullOrEmpty(s2))
            {
                return string.Format("{0}/{1}", s1, s2);
            }
            else
            {
                if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2))
                {
                    return string.Empty;
                }
                else
                {
                    return !string.IsNullOrEmpty(s1) ? s1 : s2;
                }
            }
        }
    }
}
