/*
 * Records a difference as a bit set of QSODifferenceFlag values, plus a count of the distinct
 * flags added and a separate time measure. SetFlag is the only way to add flags, and it keeps the
 * count equal to the number of accepted SetFlag calls since the last Clear. IsLessThan ranks two
 * differences. With identical flags that include Time, the smaller TimeDiffMetric wins. Otherwise,
 * the smaller count wins. Clear resets the flags and the count but leaves TimeDiffMetric as it
 * was.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Action
{
	public class QSODifference : IQSODifference
	{
		QSODifferenceFlag flags;
		int metric;
		double timeDiffMetric;

		public double TimeDiffMetric
		{
			get { return timeDiffMetric; }
			set { timeDiffMetric = value; }
		}

		public void Clear()
		{
			flags = QSODifferenceFlag.Empty;
			metric = 0;
		}

		public void SetFlag(QSODifferenceFlag flag)
		{
			// The flag is skipped if any of its bits is already set, so repeating a flag leaves
			// metric unchanged.
			if (!HasFlag(flag))
			{
				flags |= flag;
				metric++;
			}
		}

		public bool HasFlag(QSODifferenceFlag flag)
		{
			// This is true when any bit of flag overlaps, not only when all of its bits are set.
			return (flags & flag) != 0;
		}

		public bool IsLessThan(IQSODifference diff)
		{
			if (diff == null) { return false; }
			// For example, if both sides have exactly {Time}, with time measures 2.5 and 4.0, the
			// result is true. For {Time} against {Time, plus one other flag}, the flags differ, so
			// the counts decide: 1 < 2 gives true.
			if (HasFlag(QSODifferenceFlag.Time) && Flags.Equals(diff.Flags))
			{
				return TimeDiffMetric < diff.TimeDiffMetric;
			}
			return GetMetric() < diff.GetMetric();
		}

		public bool IsEmpty
		{
			get { return flags.Equals(QSODifferenceFlag.Empty); }
		}

		public int GetMetric()
		{
			return metric;
		}

		public QSODifferenceFlag Flags
		{
			get { return flags; }
		}

		static QSODifferenceFlag[] flag_values;

		public static bool IsNotNullAndEmpty(IQSODifference diff)
		{
			return diff != null && diff.IsEmpty;
		}

		public static bool IsNullOrEmpty(IQSODifference diff)
		{
			return diff == null || diff.IsEmpty;
		}

		public static QSODifferenceFlag[] GetFlags()
		{
			// The values are read once and the same array instance is returned afterwards, so a
			// caller that changes an element changes it for every caller.
			if (flag_values == null)
			{
				flag_values = (QSODifferenceFlag[])Enum.GetValues(typeof(QSODifferenceFlag));
			}
			return flag_values;
		}

		public override string ToString()
		{
			if (!IsEmpty)
			{
				// Set flags are listed in the ascending value order that Enum.GetValues returns,
				// for example "[Time]".
				QSODifferenceFlag[] values = (QSODifferenceFlag[])Enum.GetValues(typeof(QSODifferenceFlag));
				List<string> list = new List<string>();
				foreach (QSODifferenceFlag flag in values)
				{
					if (HasFlag(flag))
					{
						list.Add(flag.ToString());
					}
				}
				return string.Format("[{0}]", string.Join(",", list.ToArray()));
			}
			return "<Empty>";
		}
	}
}
