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

        /// <summary>
        /// A button is shown or hidden; any other bar item, such as a submenu, is enabled or
        /// disabled.
        /// </summary>
        public static Action Create(ActionEnum kind, BarItem item)
        {
            Action action = item is BarButtonItem ? (Action)new ActionBarButton() : new ActionBarItem();
            action.kind = kind;
            action.target = item;
            return action;
        }

        private class ActionBarItem : Action
        {
            protected override bool GetEnabled()
            {
                return ((BarItem)this.Target).Enabled;
            }

            protected override void SetEnabled(bool value)
            {
                ((BarItem)this.Target).Enabled = value;
            }
        }
    }
}
