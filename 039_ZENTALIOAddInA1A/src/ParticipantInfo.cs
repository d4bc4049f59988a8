/*
 * Turns a station's call sign and exchange into an A1A flag and number, a district prefix and a
 * province, so that two stations can be compared. An instance is built either from a raw call and
 * exchange pair or from an action box. For an action box, the first QSO's sent exchange and the
 * Cabrillo LOCATION header describe the logging station itself. An exchange made only of digits
 * marks an A1A member and is read as its number; any other exchange is taken as the province.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.A1A
{
    using System;

    internal class ParticipantInfo
    {
        private bool isA1A;
        private string district;
        private string province;
        private int a1aNumber;

        internal ParticipantInfo()
        {
        }

        internal ParticipantInfo(IActionBox actionBox)
        {
            this.update(actionBox);
        }

        internal ParticipantInfo(string callSign, string exch)
        {
            this.update(callSign, exch);
        }

        private void update(string callSign, string exch)
        {
            // An empty call or exchange leaves every field at its default: not A1A, number 0, and
            // a null district and province, which the properties return as empty strings.
            if (string.IsNullOrEmpty(callSign) || string.IsNullOrEmpty(exch))
                return;

            this.isA1A = this.getIsA1A(exch);
            this.district = this.getSpainDistrict(callSign);

            if (this.isA1A)
            {
                int A1Anumber;
                // A digit string too long for an int fails to parse, so the number stays 0 while
                // IsA1A is still true.
                if (int.TryParse(exch, out A1Anumber))
                {
                    a1aNumber = A1Anumber;
                }
                this.province = string.Empty;
            }
            else
                this.province = exch;
        }

        private void update(IActionBox actionBox)
        {
            if (actionBox == null)
                return;

            string exch = string.Empty; 
            // With no QSOs the exchange stays empty, so the update call below returns at once and
            // only the LOCATION override could apply, which it cannot because isA1A is false.
            if (actionBox.QSO.Count > 0)
                exch = actionBox.QSO[0].Fields.SentExch;

            update(actionBox.Callsign, exch);

            string province = actionBox.Header.GetField(CabrilloTag.LOCATION);
            // An A1A member's own exchange carries no province, so the LOCATION header supplies
            // it; for other stations the exchange already gave it.
            if (!string.IsNullOrEmpty(province) && this.isA1A)
                this.province = province;
        }

        private bool getIsA1A(string exch)
        {
            if (string.IsNullOrEmpty(exch))
                return false;

            for (int i = 0; i < exch.Length; i++)
            {
                if (!Char.IsDigit(exch, i))
                    return false;
            }
            return true;
        }

        private string getSpainDistrict(string callsign)
        {
            if (string.IsNullOrEmpty(callsign))
                return string.Empty;

            // Only "EA" plus a digit gives a district: "EA4XYZ" gives "EA4", while "EA" alone or
            // "EAX1" gives an empty string.
            if (callsign.StartsWith("EA", StringComparison.OrdinalIgnoreCase) && callsign.Length > 2 && Char.IsDigit(callsign, 2))
                return callsign.Substring(0, 3);
            return string.Empty;
        }

        public bool IsSameDistrict(ParticipantInfo info)
        {
            if (info == null)
                return false;
            // An empty district never matches, even when both sides are empty, so stations without
            // a district never count as the same district.
            return !string.IsNullOrEmpty(this.District) && string.Equals(this.District, info.District);
        }

        public bool IsSameProvince(ParticipantInfo info)
        {
            if (info == null)
                return false;
            return !string.IsNullOrEmpty(this.Province) && string.Equals(this.Province, info.Province);
        }

        public bool IsA1A
        {
            get 
            { 
                return isA1A; 
            }
        }

        public int A1ANumber
        {
            get
            {
                return a1aNumber;
            }
        }

        public string District
        {
            get 
            {
                return district ?? string.Empty;
            }
        }

        public string Province 
        {
            get
            {
                return province ?? string.Empty;
            }
        }
    }
}
