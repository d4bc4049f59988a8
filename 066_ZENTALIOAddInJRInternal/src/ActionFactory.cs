/*
 * Scores a contest add-in. Referee gives each QSO one point, unless the same received callsign was
 * already logged within a set number of minutes; in that case the QSO is rejected and a diagnosis
 * is added. LastCall keeps the time and index of the last accepted QSO for each callsign.
 * Categorizer takes the category name from the Cabrillo SOAPBOX tag. ActionFactory passes these
 * types and ReportScores to the base factory, and sets the parser's exchange format and the total
 * kind.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.JRInternal
{
    class Referee : ZENTALIO.Core.Action.DefaultReferee
    {
        /// <summary>
        /// Duplicate window in minutes. It stays 5 unless BeforeFight finds this add-in's
        /// ActionParams.
        /// </summary>
        private int DUPLICATE_MINUTES = 5;
        /// <summary>
        /// Maps each received callsign to its LastCall. Entries last for the life of this Referee
        /// and are not cleared here.
        /// </summary>
        private System.Collections.Hashtable calls = new System.Collections.Hashtable();

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams actionParams = Site.ActionParams as ActionParams;

            if (actionParams != null)
            {
                DUPLICATE_MINUTES = actionParams.DuplicateMinutes;
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            LastCall call = (LastCall)calls[fighter.Fields.RcvdCall];

            if (call != null)
            {
               // The absolute difference is truncated to whole minutes, so 4.9 minutes becomes 4
               // and counts as a duplicate under a 5-minute window. An earlier timestamp counts
               // the same as a later one.
               int offset = (int)call.GetOffsetMinutes(fighter.Fields.DateTime);
                
                if (offset < DUPLICATE_MINUTES)
                {
                    fighter.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(string.Format("Duplicate [QSO {0}] {1} minute(s) offset", call.Index, offset)));
                    fighter.ActionArgs.Approved = false;
                    // This returns before Update, so later QSOs are still compared with the last
                    // accepted one, not the rejected one.
                    return;
                }
                else
                {
                    call.Update(fighter.Fields.DateTime, fighter.Index);
                }
            }
            else
            {
                calls[fighter.Fields.RcvdCall] = LastCall.Create(fighter.Fields.DateTime, fighter.Index);
            }
            int num = 1;

            // Every approved QSO scores one point.
            fighter.ActionArgs.Score = num;
        }
    }
    
    class LastCall
    {
        private LastCall() { }

        public static LastCall Create(DateTime dateTime, int index)
        {
            LastCall call = new LastCall();
            call.Update(dateTime, index);
            return call;
        }

        public void Update(DateTime dateTime, int index)
        {
            this.dateTime = dateTime;
            this.index = index;
        }

        public double GetOffsetMinutes(DateTime dateTime)
        {
            return Math.Abs((dateTime - this.dateTime).TotalMinutes);
        }

        public DateTime DateTime
        {
            get { return dateTime; }
        }

        public int Index
        {
            get { return index; }
        }

        private DateTime dateTime;
        private int index;
    }

    class Categorizer : ZENTALIO.Core.Action.Categorize.DefaultCategorizer
    {
        protected override string GetCategoryNameFromHeader(CabrilloFileHeader header)
        {
            // The soapbox text, trimmed and upper-cased, becomes the category. An empty soapbox
            // falls back to the base rule.
            string soapbox = header.GetTag(CabrilloTag.SOAPBOX).Trim().ToUpper();

            return string.IsNullOrEmpty(soapbox) ? base.GetCategoryNameFromHeader(header) : soapbox;
        }
    }

    public class ActionFactory : ZENTALIO.Core.Action.DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override Type GetCategorizerType()
        {
            return typeof(Categorizer);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        protected override Type GetReportScoresType()
        {
            return typeof(ReportScores);
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }
}
