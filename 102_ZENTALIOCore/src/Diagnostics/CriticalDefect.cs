namespace ZENTALIO.Core.Diagnostics
{
	/// <summary>
	/// Объект, описывающий критическую грубую ошибки.
	/// </summary>
	/// <remarks>
	/// Критические грубые ошибки делают соревнование несостоявшимся. Восстановление данных невозможно.
	/// Из этого возникает необходимость удалить файл лога.
	/// </remarks>
	public class CriticalDefect : BaseDefect
	{
		/// <summary>
		/// Создает экземпляр класса с указанием номера строки и сообщения об ошибке (номер строки определяет владельца грубой ошибки).
		/// </summary>
		/// <param name="lineNumber"></param>
		/// <param name="text"></param>
		public CriticalDefect(int lineNumber, string text)
			: base(DefectPriority.Critical, lineNumber, text)
		{
		}

		/// <summary>
		/// Создает экземпляр класса с указанием только сообщения об ошибке.
		/// </summary>
		/// <param name="text"></param>
		public CriticalDefect(string text)
			: this(0, text)
		{

		}
	}
}
