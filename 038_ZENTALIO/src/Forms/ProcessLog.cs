namespace ZENTALIO.Forms
{
	/// <summary>
	/// A named log kept by a process.
	/// </summary>
	internal class ProcessLog
	{
	}
}
