namespace ZENTALIO.Forms
{
	/// <summary>
	/// A named count kept by a process, such as the items done and the items in all.
	/// </summary>
	internal class ProcessCounter
	{
		private int val;

		public int Value
		{
			get { return val; }
			set { val = value; }
		}

		public void Set(int value)
		{
			val = value;
		}
	}
}
