/*
 * Holds the state of one licensing exchange: a mode, a license request with its text form, and a
 * license with its text form. The constructor stamps the request's send time, so a request
 * assigned later through Request keeps whatever SendDate it already had.
 */
using System;
using ZENTALIO.Licenses;

namespace ZENTALIO.Licensing
{
    public class LicensingBox
    {
        private LicensingMode mode;
        
        private ApplicationLicense license;
        /// <summary>
        /// Created eagerly so the constructor can set its SendDate without a null check.
        /// </summary>
        private ApplicationLicenseRequest request = new ApplicationLicenseRequest();

        /// <summary>
        /// Both text forms start as empty strings rather than null.
        /// </summary>
        private string requestValue = string.Empty;
        private string licenseValue = string.Empty;

        public  LicensingBox()
        {
           
            Request.SendDate = DateTime.Now;
        }
         
        public LicensingMode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public ApplicationLicenseRequest Request
        {
            get { return this.request; }
            set { this.request = value; }
        }

        public string RequestValue
        {
            get { return requestValue; }
            set { requestValue = value; }
        }

        public string LicenseValue
        {
            get { return this.licenseValue; }
            set { this.licenseValue = value; }
        }

        public ApplicationLicense License
        {
            get { return this.license; }
            set { this.license = value; }
        }
    }
}
