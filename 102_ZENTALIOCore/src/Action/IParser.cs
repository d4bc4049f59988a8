namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Turns raw log text into an action box. Preparing the content, such as sorting by time, is a
    /// separate step.
    /// </summary>
    public interface IParser : IActionSiteItem
    {
        /// <summary>
        /// Параметры парсера
        /// </summary>
        IParserOptions Options { get; }

        /// <summary>
        /// Создать новый дневник из строки
        /// </summary>
        IActionBox CreateActionBox(string content, IActionEnvironment environment);

        /// <summary>
        /// Предварительная обработка текста перед парсингом
        /// </summary>
        string GetPreparedContent(string content, ParserContentPreparingEnum process);
	}
}
