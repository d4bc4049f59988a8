namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Фильтр зачетных/незачетных qso
    /// </summary>
    public interface ICategoryFilter
    {
        /// <summary>
        /// Название
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Принять qso к расссмотрению
        /// </summary>

        bool Approve(IQSO qso);
    }
}
