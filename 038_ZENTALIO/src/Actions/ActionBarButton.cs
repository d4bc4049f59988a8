/*
 * Makes an action's enabled state drive a DevExpress bar button's visibility, so disabling the
 * action hides the button.
 */
namespace ZENTALIO.Actions
{
    using DevExpress.XtraBars;

    internal class ActionBarButton : Action
    {
        private BarButtonItem ButtonItem
        {
            get { return (BarButtonItem) this.Target; }
        }

        protected override bool GetEnabled()
        {
            // Any visibility other than Never counts as enabled.
            return (this.ButtonItem.Visibility != BarItemVisibility.Never);
        }

        protected override void SetEnabled(bool value)
        {
            this.ButtonItem.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
