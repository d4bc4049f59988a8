namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Результат проверки дневника 
    /// </summary>
    public interface IActionContext
    {
        #region caretion params

        /// <summary>
        /// Режим проверки
        /// </summary>
        ActionModeEnum ActionMode { get; }

        /// <summary>
        /// Точность оценки 
        /// (установленные значения влияют на отдельные правила)
        /// </summary>
        ActionPrecisionEnum Precision { get; }

        /// <summary>
        /// Фильтр категорий для оценки
        /// </summary>
        ICategoryFilter CategoryFilter { get; }
        #endregion
    }
}
