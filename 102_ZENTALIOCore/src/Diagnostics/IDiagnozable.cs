namespace ZENTALIO.Core.Diagnostics
{
    /// <summary>
    /// Класс умеющий хранить и отдавать диагностические сообщения
    /// </summary>
    public interface IDiagnozable
    {
        /// <summary>
        /// Хранилище диагностических сообщений
        /// </summary>
        IDiagnosis Diagnosis { get; }
    }
}
