namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Sums the checked QSOs of a log. Points are the scores of the approved QSOs, the extra
    /// score is the sum of their mults; with Multiplication the total is points times mults
    /// (or the points alone while there are no mults), with Adding it is points plus mults.
    /// </summary>
    public class DefaultTotal : BaseActionSiteItem, IActionBoxTotal
    {
        private TotalKindEnum kind = TotalKindEnum.Multiplication;
        private int scorePoints;
        private int scoreExtra;
        private int scoreTotal;
        private int qsoCountApproved;
        private int qsoCountTotal;

        public TotalKindEnum Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        public virtual void Clear()
        {
            scorePoints = 0;
            scoreExtra = 0;
            scoreTotal = 0;
            qsoCountApproved = 0;
            qsoCountTotal = 0;
        }

        public virtual void Evaluate(IActionBox actionBox)
        {
            Clear();
            if (actionBox == null)
                return;
            decimal points = 0m;
            decimal extra = 0m;
            foreach (IQSO qso in actionBox.QSO)
            {
                if (qso.ActionArgs.Excluded)
                    continue;
                qsoCountTotal++;
                if (qso.ActionArgs.Approved)
                {
                    qsoCountApproved++;
                    points += qso.ActionArgs.Score;
                    extra += qso.ActionArgs.Mult;
                }
            }
            scorePoints = (int)points;
            scoreExtra = (int)extra;
            switch (kind)
            {
                case TotalKindEnum.Multiplication:
                    scoreTotal = scoreExtra != 0 ? scorePoints * scoreExtra : scorePoints;
                    break;
                default:
                    scoreTotal = scorePoints + scoreExtra;
                    break;
            }
        }

        public int ScorePoints { get { return scorePoints; } }
        public int ScoreExtra { get { return scoreExtra; } }
        public int ScoreTotal { get { return scoreTotal; } }
        public int QsoCountApproved { get { return qsoCountApproved; } }
        public int QsoCountTotal { get { return qsoCountTotal; } }

        public decimal QsoPercent
        {
            get { return qsoCountTotal != 0 ? (decimal)qsoCountApproved * 100m / qsoCountTotal : 0m; }
        }
    }
}
