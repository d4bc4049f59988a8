/*
 * Text view control properties adding nothing to the inherited base set.
 */
namespace ZENTALIO.Props {
	#region declaration
	public class TextViewControlProperties : CustomTextViewProperties {

		#region construction
		public TextViewControlProperties() {
		}
		#endregion

	}
	#endregion
}
