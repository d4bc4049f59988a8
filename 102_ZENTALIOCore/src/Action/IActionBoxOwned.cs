namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// Участник заявки
	/// </summary>
	public interface IActionBoxOwned
	{
		/// <summary>
		/// Контейнер
		/// </summary>
		IActionBox Owner { get; }
	}
}
