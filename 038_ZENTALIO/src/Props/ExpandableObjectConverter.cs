namespace ZENTALIO.Props
{
	/// <summary>
	/// Shows a property object as an expandable row of its own properties.
	/// </summary>
	public class ExpandableObjectConverter : System.ComponentModel.ExpandableObjectConverter
	{
	}
}
