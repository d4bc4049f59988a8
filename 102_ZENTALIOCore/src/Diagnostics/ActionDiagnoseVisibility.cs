namespace ZENTALIO.Core.Diagnostics
{
    public enum ActionDiagnoseVisibility
    {
        /// <summary>
        /// Нет видимости (пустой)
        /// </summary>
        Empty,

        /// <summary>
        /// Диагноз видим только в протоколе
        /// </summary>
        Protocol,

        /// <summary>
        /// Диагноз видим только для списка неугаданных корреспондентов
        /// (отчёт UBN)
        /// </summary>
        UBN,

        /// <summary>
        /// Диагноз видим во всех списках
        /// </summary>
        All
    }
}
