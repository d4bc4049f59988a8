/*
 * Gives static access to the WAE book: every member forwards to one shared WAEEngine created with
 * the class, so all callers see the same state.
 */
namespace ZENTALIO.Core.Refbook.WAE
{
	/// <summary>
	/// The WAE list, keyed on CTY primary prefixes.
	/// </summary>
	public class WAE
	{
		static WAEEngine engine = new WAEEngine();

		public static string FileName
		{
			get { return engine.FileName; }
		}

		public static WAEEntity GetEntity(string primaryPrefix)
		{
			return engine.GetEntity(primaryPrefix);
		}

		public static bool Contains(string primaryPrefix)
		{
			return engine.Contains(primaryPrefix);
		}

		public static IInfo GetInfo()
		{
			return engine.GetInfo();
		}

		public static void Invalidate()
		{
			engine.Invalidate();
		}
	}
}
