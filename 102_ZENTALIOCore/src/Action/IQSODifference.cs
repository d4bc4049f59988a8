/*
 * Set of difference flags between two QSOs with a time metric, ordered by IsLessThan and reduced
 * to an integer by GetMetric.
 */
namespace ZENTALIO.Core.Action
{
    public interface IQSODifference
    {
        void Clear();

        void SetFlag(QSODifferenceFlag flag);

        bool HasFlag(QSODifferenceFlag flag);

        bool IsLessThan(IQSODifference diff);

        bool IsEmpty { get; }

        int GetMetric();

        #region read only

        QSODifferenceFlag Flags { get; }
        double TimeDiffMetric { get; }

        #endregion
    }
}
