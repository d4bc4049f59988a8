using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.EVDAVIA
{
    /// <summary>
    /// Plug-in entry point: tells the host which referee and report classes to use and how to parse
    /// and total the log.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Укажите здесь ваш класс Referee.
        /// </summary>
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }

        /// <summary>
        /// "Natural Exchange"
        /// </summary>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and two exchange fields each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }
        
        /// <summary>
        /// Total-SCORE is multiplication
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        /// <summary>
        /// Укажите здесь ваш класс ReportScores, производный от DefaultReportScores
        /// </summary>
        protected override Type GetReportScoresType()
        {
            return typeof (ReportScores);
        }
    }
}
