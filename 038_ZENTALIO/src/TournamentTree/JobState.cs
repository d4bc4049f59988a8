using System;
using System.Windows.Forms;

namespace ZENTALIO.TournamentTree
{
    /// <summary>
    /// Представляет состояние задачи расчета турнирной сетки для класса участников спортсменов.
    /// </summary>
    internal class JobState
    {
        /// <summary>
        /// Представляет выполненную часть расчета в масштабах процессорного время.
        /// </summary>
        public int Processed = 0;

        /// <summary>
        /// Представляет оценку всего расчета в масштабах процессорного время.
        /// </summary>
        public int Total = 0;

        /// <summary>
        /// Представляет процент выполнения задачи расчета турнирной сетки для класса участников спортсменов.
        /// </summary>
        public int Percent
        {
            get
            {
                // Returns 0 while Total is 0, which is its initial value.
                // Integer division truncates, so 1 of 3 gives 33. The multiplication by 100 can
                // overflow int when Processed is very large.
                if (this.Total == 0)
                {
                    return 0;
                }
                int result = Convert.ToInt32(this.Processed * 100 / this.Total);
                // Capped at 100 because Processed may exceed the Total estimate.
                return result > 100 ? 100 : result;
            }
        }
    }
}
