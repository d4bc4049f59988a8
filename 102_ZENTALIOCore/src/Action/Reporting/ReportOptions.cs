/*
 * Holds four switches for which report sections to show: summary, country detail, continent detail
 * and custom detail. Each is a plain get/set property over a field.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
    public class ReportOptions
    {
        public bool ShowSummary
        {
            get { return showSummary; }
            set { showSummary = value; }
        }

        public bool ShowCountryDetail
        {
            get { return showCountryDetail; }
            set { showCountryDetail = value; }
        }

        public bool ShowContinentDetail
        {
            get { return showContinentDetail; }
            set { showContinentDetail = value; }
        }

        public bool ShowCustomDetail
        {
            get { return showCustomDetail; }
            set { showCustomDetail = value; }
        }

        /// <summary>
        /// All four start as true, so a new instance shows every section until a caller turns one
        /// off.
        /// </summary>
        bool showSummary = true;
        bool showCountryDetail = true;
        bool showContinentDetail = true;
        bool showCustomDetail = true;
    }
}
