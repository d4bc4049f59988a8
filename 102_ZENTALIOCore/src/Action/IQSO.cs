using System;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// One QSO line of a log. Index is its position in the log, and LineNumber is its line in the
    /// source text.
    /// </summary>
    public interface IQSO : IActionBoxOwned, Diagnostics.IDiagnozable, IComparable
    {
        /// <summary>
        /// Индекс в дневнике автора
        /// </summary>
        int Index { get; }
        
        /// <summary>
        /// Номер строки в дневнике автора
        /// </summary>
        int LineNumber { get; }


        /// <summary>
        /// Get all QSO params
        /// </summary>
        /// <returns>Array of params</returns>
        string[] GetFields();

        /// <summary>
        /// Get QSO param value
        /// </summary>
        /// <param name="name">Name of QSO param</param>
        /// <returns>Value</returns>
        string GetField(String name);

        /// <summary>
        /// ссылка на аргументы QSO используемых при проверках судьей
        /// </summary>
        IQSOActionArgs ActionArgs { get; }

        /// <summary>
        /// спец. форматированные представление полей
        /// </summary>
        IQSOFields Fields { get; }
    }
}
