namespace ZENTALIO.Core.Action
{
	public interface IActionBoxTotal : IActionSiteItem
	{
		/// <summary>
		/// Очистить результаты оценки заявки
		/// </summary>
		void Clear();

		/// <summary>
		/// Выполнить суммирование результатов по заданой заявке
		/// </summary>
        void Evaluate(IActionBox actionBox);


        /// <summary>
        /// Tells whether the results are combined by adding or by multiplying.
        /// </summary>
        TotalKindEnum Kind { get; set; }

        #region read only

		/// <summary>
		/// Итоги заявки
		/// </summary>

        int ScorePoints { get; }
        int ScoreExtra { get; }
        int ScoreTotal { get; }
        int QsoCountApproved { get; }
        int QsoCountTotal { get; }
        /// <summary>
        /// Derived from the approved and total QSO counts.
        /// </summary>
        decimal QsoPercent { get; }

        #endregion
    }
}
