/*
 * Classifies a station from its CTY entity and one exchange string. Create runs setValues once,
 * and a non-empty exchange then gets exactly one kind, tested in order: all digits is an ITU zone,
 * a BSCC code is a club member, and anything else is an HQ. The country flag comes from the CTY
 * prefix alone, so IsBSCountry can go with any kind.
 */
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Utils;


namespace ZENTALIO.AddIn.BSCI
{
    class Membership
    {
        private bool isItuZone;
        private bool isHQ;
        private bool isBSCC;
        private bool isBSCountry;

        private ICtyEntity cty;

        private string ituZone = string.Empty;
        private string hq = string.Empty;
        private string bscc = string.Empty;


        private Membership() { }

        public static Membership Create(ICtyEntity cty, string exchValue)
        {
            var m = new Membership();
            setValues(m, cty, exchValue);
            return m;
        }


        private static void setValues(Membership m, ICtyEntity cty, string exchValue)
        {
            // A null or empty exchange leaves every flag false, every value empty and cty unset.
            if (m == null || string.IsNullOrEmpty(exchValue)) return;

            m.cty = cty;

            m.isBSCountry = Helper.IsBSCountry(cty); 

            if (isITUZone(exchValue))
            {
                m.ituZone = exchValue;
                m.isItuZone = true;
                return;
            }

            if (Helper.IsBSCCMember(exchValue))
            {
                m.bscc = Helper.NormalizeBSExch(exchValue);
                m.isBSCC = true;
                return;
            }

            m.hq = exchValue;
            m.isHQ = true;
        }


        private static bool isITUZone(string value)
        {
            // An empty string would pass this loop, but setValues rejects it first. "28" counts as
            // a zone, while "28A" falls through to HQ.
            for (int i = 0; i < value.Length; i++)
            {
                if (!char.IsDigit(value, i)) return false;
            }

            return true;
        }


        public bool IsITUZone { get { return isItuZone; } }
        public string ITUZone { get { return ituZone; } }

        public bool IsHQ { get { return isHQ; } }
        public string HQ { get { return hq; } }

        public bool IsBSCC { get { return isBSCC; } }
        public string BSCC { get { return bscc; } }

        public bool IsBSCountry { get { return isBSCountry; } }
        public string Country { get { return cty.Country; } }
    }
}
