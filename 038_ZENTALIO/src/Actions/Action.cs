namespace ZENTALIO.Actions
{
    using DevExpress.XtraBars;

    /// <summary>
    /// A UI element whose enabled state follows the actions of the active view.
    /// </summary>
    internal abstract class Action
    {
        private ActionEnum kind;
        private object target;

        public ActionEnum Kind
        {
            get { return this.kind; }
        }

        public object Target
        {
            get { return this.target; }
        }

        public bool Enabled
        {
            get { return GetEnabled(); }
            set { SetEnabled(value); }
        }

        protected abstract bool GetEnabled();

        protected abstract void SetEnabled(bool value);

        public static Action Create(ActionEnum kind, BarButtonItem button)
        {
            Action action = new ActionBarButton();
            action.kind = kind;
            action.target = button;
            return action;
        }
    }
}
