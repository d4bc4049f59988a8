/*
 * Reconstructs a Cabrillo-style log for one callsign from other stations' QSOs. Each QSO whose
 * received call matches that callsign is mirrored so its sent and received sides swap, then stored
 * in an ActionBox. The calls must run in order: BeginUpdates, Process for each QSO, EndUpdates,
 * then GetContent. BeginUpdates creates the box, header, container and alignment that the later
 * steps share. EndUpdates sorts the mirrored QSOs and measures each QSO field's widest value, and
 * GetContent writes the header tags, one padded line per QSO and the end tag.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace ZENTALIO.Core.Action.MissingFileUtils
{
    public class CabrilloMissingFileCreator : BaseMissingFileCreator
    {
        /// <summary>
        /// Column order of each QSO line, and also the set of fields measured for alignment, so a
        /// field left out here is neither measured nor written.
        /// </summary>
        private static readonly string[] QSO_FIELDS = new[]
            {
                CabrilloTag.QSO_FIELD_FREQ,
                CabrilloTag.QSO_FIELD_MODE,
                CabrilloTag.QSO_FIELD_DATE,
                CabrilloTag.QSO_FIELD_TIME,
                CabrilloTag.QSO_FIELD_SENT_CALL,
                CabrilloTag.QSO_FIELD_SENT_RST,
                CabrilloTag.QSO_FIELD_SENT_EXCH,
                CabrilloTag.QSO_FIELD_SENT_EXCH2,
                CabrilloTag.QSO_FIELD_RCVD_CALL,
                CabrilloTag.QSO_FIELD_RCVD_RST,
                CabrilloTag.QSO_FIELD_RCVD_EXCH,
                CabrilloTag.QSO_FIELD_RCVD_EXCH2,
            };

        /// <summary>
        /// Created in BeginUpdates; until then GetContent returns an empty string.
        /// </summary>
        private ActionBox actionBox;
        private ActionBoxHeader header;
        private ActionBoxQSOContainer qsoContainer;
        /// <summary>
        /// Per-field column widths, filled in EndUpdates and read by getQsoString.
        /// </summary>
        private QsoFieldsAlignment alignment;

        public override void BeginUpdates(string callsign)
        {
            base.BeginUpdates(callsign);

            actionBox = new ActionBox();
            header = new ActionBoxHeader(actionBox);
            qsoContainer = new ActionBoxQSOContainer(actionBox);
            actionBox.Header = header;
            actionBox.QSO = qsoContainer;
            header.SetField(CabrilloTag.CALLSIGN, callsign);
            // A fresh alignment for each run, so widths from an earlier log do not carry over.
            alignment = new QsoFieldsAlignment();
        }

        public override void Process(IQSO qso)
        {
            if (qso == null)
            {
                return;
            }

            // Only contacts in which the other station received this callsign are kept, and letter
            // case is ignored so a differently cased entry still matches.
            if (qso.Fields.RcvdCall.Equals(Callsign, StringComparison.OrdinalIgnoreCase))
            {
                IQSO newQso = getReflectingQSO(qso);
                if (newQso != null)
                {
                    qsoContainer.Add(newQso);
                }
            }
        }

        public override void EndUpdates()
        {
            base.EndUpdates();

            // Sorting happens before GetContent enumerates the container, so QSO lines come out in
            // the container's sort order.
            qsoContainer.Sort();

            // составляем ровную таблицу выравниваний для каждого поля qso
            foreach (IQSO qso in qsoContainer)
            {
                foreach (string s in QSO_FIELDS)
                {
                    alignment.Update(s, qso.GetField(s));
                }
            }
        }

        /// <summary>
        /// Frequency, mode, date and time are copied unchanged, while every sent value becomes the
        /// received value and the reverse. Both the raw tagged fields and the parsed Fields object
        /// are swapped, because output reads the raw fields and Process matches on the parsed ones.
        /// </summary>
        private IQSO getReflectingQSO(IQSO qso)
        {
            if (qso == null)
            {
                return null;
            }

            // The copy is attached to the actionBox built in BeginUpdates.
            ActionBoxQSO newQso = new ActionBoxQSO(actionBox);

            // по "сырым" полям:
            newQso.SetField(CabrilloTag.QSO_FIELD_FREQ, qso.GetField(CabrilloTag.QSO_FIELD_FREQ));
            newQso.SetField(CabrilloTag.QSO_FIELD_MODE, qso.GetField(CabrilloTag.QSO_FIELD_MODE));
            newQso.SetField(CabrilloTag.QSO_FIELD_DATE, qso.GetField(CabrilloTag.QSO_FIELD_DATE));
            newQso.SetField(CabrilloTag.QSO_FIELD_TIME, qso.GetField(CabrilloTag.QSO_FIELD_TIME));
            newQso.SetField(CabrilloTag.QSO_FIELD_SENT_CALL, qso.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL));
            newQso.SetField(CabrilloTag.QSO_FIELD_SENT_RST, qso.GetField(CabrilloTag.QSO_FIELD_RCVD_RST));
            newQso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH, qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH));
            newQso.SetField(CabrilloTag.QSO_FIELD_SENT_EXCH2, qso.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2));
            
            newQso.SetField(CabrilloTag.QSO_FIELD_RCVD_CALL, qso.GetField(CabrilloTag.QSO_FIELD_SENT_CALL));
            newQso.SetField(CabrilloTag.QSO_FIELD_RCVD_RST, qso.GetField(CabrilloTag.QSO_FIELD_SENT_RST));
            newQso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH, qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH));
            newQso.SetField(CabrilloTag.QSO_FIELD_RCVD_EXCH2, qso.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH2));

            // по распарсенным полям
            ActionBoxQSOFields fields = new ActionBoxQSOFields(newQso);
            fields.FreqKHz = qso.Fields.FreqKHz;
            fields.Mode = qso.Fields.Mode;
            fields.DateTime = qso.Fields.DateTime;
            fields.SentCall = qso.Fields.RcvdCall;
            fields.SentRst = qso.Fields.RcvdRst;
            fields.SentExch = qso.Fields.RcvdExch;
            fields.SentExch2 = qso.Fields.RcvdExch2;
            fields.SentExchange = qso.Fields.RcvdExchange;
            fields.RcvdCall = qso.Fields.SentCall;
            fields.RcvdRst = qso.Fields.SentRst;
            fields.RcvdExch = qso.Fields.SentExch;
            fields.RcvdExch2 = qso.Fields.SentExch2;
            fields.RcvdExchange = qso.Fields.SentExchange;

            newQso.Fields = fields;
            return newQso;
        }

        /// <summary>
        /// Writes one line of tag, separator, a space and the value; a null builder writes nothing.
        /// </summary>
        private void add(StringBuilder sb, string tag, string tagValue)
        {
            if (sb != null)
            {
                sb.AppendLine(tag + CabrilloTag.TAG_VALUE_SEPARATOR + " " + tagValue);
            }
        }

        /// <summary>
        /// Used for tags left for the user to fill in, so the line ends right after the separator
        /// and its space.
        /// </summary>
        private void add(StringBuilder sb, string tag)
        {
            add(sb, tag, string.Empty);
        }

        /// <summary>
        /// Each value is padded to its field's widest value plus two spaces, e.g. with width 5 the
        /// value "7010" gets three trailing spaces. Fields with width 0 are skipped, and the final
        /// Trim drops the padding after the last column.
        /// </summary>
        private string getQsoString(IQSO qso)
        {
            if (qso == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            foreach (string s in QSO_FIELDS)
            {
                int w = alignment.GetWidth(s);
                if (w > 0)
                {
                    string val = qso.GetField(s);
                    sb.Append(val.PadRight(w + 2));
                }
            }
            return sb.ToString().Trim();
        }

        public override string GetContent()
        {
            if (actionBox == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            add(sb, CabrilloTag.START_OF_LOG, CabrilloTag.CABRILLO_30);
            add(sb, CabrilloTag.CREATED_BY, "built-in generator");
            add(sb, CabrilloTag.CONTEST, Params[CabrilloTag.CONTEST]);
            add(sb, CabrilloTag.CALLSIGN, actionBox.Callsign);
            add(sb, CabrilloTag.NAME);
            add(sb, CabrilloTag.ADDRESS);
            add(sb, CabrilloTag.EMAIL);
            add(sb, CabrilloTag.CLUB);
            add(sb, CabrilloTag.LOCATION);
            // Category values list the choices separated by bars, as a template for the user to
            // pick from.
            add(sb, CabrilloTag.CATEGORY_OPERATOR, "SINGLE-OP | MULTI-OP | CHECKLOG");
            add(sb, CabrilloTag.CATEGORY_BAND, "ALL | 160M | 80M | 40M | 20M | 15M | 10M");
            add(sb, CabrilloTag.CATEGORY_MODE, "MIXED | CW | SSB | FM | DIGI");
            add(sb, CabrilloTag.CATEGORY_POWER, "HIGH | LOW | QRP");
            add(sb, CabrilloTag.CATEGORY_OVERLAY, "YL | JR | POLAR | VETERAN | SPECIAL");
            add(sb, CabrilloTag.CATEGORY_STATION);
            add(sb, CabrilloTag.CATEGORY_TRANSMITTER);

            foreach (IQSO qso in actionBox.QSO)
            {
                add(sb, CabrilloTag.QSO, getQsoString(qso));
            }

            add(sb, CabrilloTag.END_OF_LOG);
            return sb.ToString().Trim();
        }
    }

    internal class QsoFieldsAlignment
    {
        private Dictionary<string, int> widths = new Dictionary<string, int>();

        public void Update(string name, string val)
        {
            // Empty values never set a width, so a field that is empty in every QSO keeps width 0
            // and is left out of the QSO lines.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(val))
            {
                return;
            }

            // Only a longer value raises the stored width, so each entry ends as the maximum
            // length seen.
            if (val.Length > GetWidth(name))
            {
                widths[name] = val.Length;
            }
        }

        public int GetWidth(string name)
        {
            int val;
            if (widths.TryGetValue(name, out val))
            {
                return val;
            }
            return 0;
        }
    }
}
