/*
 * Holds the string constants used when reading Cabrillo logs. They cover the tag/value separator,
 * two format version strings, the header tag names and the QSO line tag. They also include the
 * lower-case keys under which QSO line fields are stored. Singleton lists the header tags allowed
 * once; ActionBoxHeader checks it case-insensitively and reports later duplicates instead of
 * appending them.
 */
namespace ZENTALIO.Core.Action
{
    public class CabrilloTag
    {
        public CabrilloTag()
        {
        }

        /// <summary>
        /// Separator placed between a tag name and its value.
        /// </summary>
        public static readonly string TAG_VALUE_SEPARATOR = ":";

        public static readonly string CABRILLO_20 = "2.0";
        public static readonly string CABRILLO_30 = "3.0";

        public static readonly string START_OF_LOG = "START-OF-LOG";
        public static readonly string CREATED_BY = "CREATED-BY";
        public static readonly string CALLSIGN = "CALLSIGN";
        public static readonly string CLUB = "CLUB";
        public static readonly string CONTEST = "CONTEST";
        public static readonly string NAME = "NAME";
        public static readonly string EMAIL = "EMAIL";

        public static readonly string ADDRESS = "ADDRESS";
        public static readonly string LOCATION = "LOCATION";

        public static readonly string CATEGORY = "CATEGORY";
        public static readonly string CATEGORY_ASSISTED = "CATEGORY-ASSISTED";
        public static readonly string CATEGORY_BAND = "CATEGORY-BAND";
        public static readonly string CATEGORY_MODE = "CATEGORY-MODE";
        public static readonly string CATEGORY_OPERATOR = "CATEGORY-OPERATOR";
        public static readonly string CATEGORY_POWER = "CATEGORY-POWER";
        public static readonly string CATEGORY_STATION = "CATEGORY-STATION";
        public static readonly string CATEGORY_TRANSMITTER = "CATEGORY-TRANSMITTER";
        public static readonly string CATEGORY_OVERLAY = "CATEGORY-OVERLAY";
        public static readonly string CLAIMED_SCORE = "CLAIMED-SCORE";
        public static readonly string OPERATORS = "OPERATORS";
        public static readonly string SOAPBOX = "SOAPBOX";

        public static readonly string QSO = "QSO";

        public static readonly string END_OF_LOG = "END-OF-LOG";

        public static readonly string QSO_TAIL = "tail";

        /// <summary>
        /// Tags outside this list, such as ADDRESS, OPERATORS or SOAPBOX, may repeat and collect
        /// every value. Static field initializers run in textual order, so the strings referenced
        /// here are already set. Moving this array above them would fill it with nulls.
        /// </summary>
        public static readonly string[] Singleton = new string[]
        {
            START_OF_LOG,
            CREATED_BY,
            CALLSIGN,
            NAME,
            END_OF_LOG
        };

        /// <summary>
        /// Keys for QSO field values. They are lower-case, unlike the upper-case header tags.
        /// </summary>
        public static readonly string QSO_FIELD_FREQ = "freq";
        public static readonly string QSO_FIELD_MODE = "mode";
        public static readonly string QSO_FIELD_DATE = "date";
        public static readonly string QSO_FIELD_TIME = "time";
        public static readonly string QSO_FIELD_SENT_CALL = "sent_call";
        public static readonly string QSO_FIELD_SENT_RST = "sent_rst";
        public static readonly string QSO_FIELD_SENT_EXCH = "sent_exch";
        public static readonly string QSO_FIELD_SENT_EXCH2 = "sent_exch2";
        public static readonly string QSO_FIELD_SENT_GRID = "sent_grid";
        public static readonly string QSO_FIELD_RCVD_CALL = "rcvd_call";
        public static readonly string QSO_FIELD_RCVD_RST = "rcvd_rst";
        public static readonly string QSO_FIELD_RCVD_EXCH = "rcvd_exch";
        public static readonly string QSO_FIELD_RCVD_EXCH2 = "rcvd_exch2";
        public static readonly string QSO_FIELD_RCVD_GRID = "rcvd_grid";
    }
}
