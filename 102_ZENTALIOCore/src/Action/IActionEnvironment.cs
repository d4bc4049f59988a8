namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// Окружение заявок
	/// </summary>
	public interface IActionEnvironment
	{
		/// <summary>
		/// Соревнование
		/// </summary>
        ZENTALIO.Core.Project.ITournamentItem TournamentItem { get; }

        /// <summary>
		/// Имя файла
		/// </summary>
		string FileName { get; }

        /// <summary>
        /// Группа
        /// </summary>
        string GroupTag { get; }

        /// <summary>
        /// Часовой пояс
        /// http://ru.wikipedia.org/wiki/UTC
        /// </summary>
        int TimeShift { get; }
    }
}
