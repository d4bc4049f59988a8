namespace ZENTALIO.Core.Refbook.P150C
{
	/// <summary>
	/// Идентификация позывного, основанная на принадлежности позывного к префиксу страны
	/// </summary>
	public class P150cIdentity : Identity
	{
		/// <summary>
		/// Инициализирует экземпляр идентификации позывного, основанной на принадлежности позывного к префиксу страны
		/// </summary>
		public P150cIdentity()
		{
		}
	}
}
