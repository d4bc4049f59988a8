/*
 * Holds four report display switches (summary, country, continent and custom detail), all on by
 * default, and notifies listeners through Changed when one of them actually changes.
 */
namespace ZENTALIO.Core.Setup
{
    public class BaseReportSetupItem : SetupItem
    {
        private bool showSummary = true;
        private bool showCountryDetail = true;
        private bool showContinentDetail = true;
        private bool showCustomDetail = true;

        public bool ShowSummary
        {
            get { return showSummary; }
            set 
            {
                // Raises Changed only when the new value differs, so setting the current value
                // again fires no event; the other three switches follow the same rule.
                if (!showSummary.Equals(value))
                {
                    showSummary = value;
                    RaiseChanged();
                }
            }
        }

        public bool ShowCountryDetail
        {
            get { return showCountryDetail; }
            set
            {
                if (!showCountryDetail.Equals(value))
                {
                    showCountryDetail = value;
                    RaiseChanged();
                }
            }
        }

        public bool ShowContinentDetail
        {
            get { return showContinentDetail; }
            set
            {
                if (!showContinentDetail.Equals(value))
                {
                    showContinentDetail = value;
                    RaiseChanged();
                }
            }
        }

        public bool ShowCustomDetail
        {
            get { return showCustomDetail; }
            set
            {
                if (!showCustomDetail.Equals(value))
                {
                    showCustomDetail = value;
                    RaiseChanged();
                }
            }
        }

        /// <summary>
        /// Copies the four switches straight into the fields, so unlike the setters it raises no
        /// Changed event. A source that is not a BaseReportSetupItem leaves them as they are.
        /// </summary>
        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            if (item is BaseReportSetupItem)
            {
                this.showSummary = ((BaseReportSetupItem)item).ShowSummary;
                this.showCustomDetail = ((BaseReportSetupItem)item).ShowCustomDetail;
                this.showCountryDetail = ((BaseReportSetupItem)item).ShowCountryDetail;
                this.showContinentDetail = ((BaseReportSetupItem)item).ShowContinentDetail;
            }
        }
    }
}
