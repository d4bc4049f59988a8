using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// Initialize must be called before Fight. The remaining getters read the state that Fight left
	/// on the box.
	/// </summary>
	public interface ICustomActionEngine : IActionSiteItem
    {
        /// <summary>
        ///  Инициализировать движок, использовать перед проверкой журнала
        /// </summary>
        void Initialize();

        /// <summary>
        /// Выполнить проверку журнала
        /// </summary>
        void Fight(IActionBox actionBox, IActionContext context);

        /// <summary>
        /// Получить протокол проверки
        /// </summary>
        IActionBoxTextBuilder GetClaim(IActionBox actionBox);

        /// <summary>
        /// Получить выделенный протокол проверки
        /// </summary>
        IActionBoxTextBuilder GetProtocol(IActionBox actionBox);

        /// <summary>
        /// Получить список позывных неугаданных корреспондентов
        /// </summary>
        IActionBoxTextBuilder GetUbn(IActionBox actionBox);

        /// <summary>
        /// Отчёт об ошибках
        /// </summary>
        IActionBoxTextBuilder GetBugreport(IActionBox actionBox);

        /// <summary>
        /// Получить результат оценки
        /// </summary>
        IActionBoxTotal GetTotal(IActionBox actionBox);

        /// <summary>
        /// Получить диагност для состояния заявки
        /// </summary>
        IDefectoscope GetDefectoscope(IActionBox actionBox);
	}
}
