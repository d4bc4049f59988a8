/*
 * Holds a single caption string; Set and the Value setter store it identically, and ToString
 * returns it.
 */
namespace ZENTALIO.Forms
{
	internal class ProcessCaption
	{
		private string val;
		public string Value
		{
			get
			{
				return val;
			}
			set
			{
				val = value;
			}
		}

		public void Set(string text)
		{
			val = text;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}
}
