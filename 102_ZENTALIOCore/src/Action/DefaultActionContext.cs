/*
 * Holds the settings for one action run: mode, precision and category filter. The constructor is
 * private, so the only way to set them is through the Create factories; afterwards they are
 * read-only.
 */
namespace ZENTALIO.Core.Action
{
    using System;
    public class DefaultActionContext : IActionContext
    {
        private ActionPrecisionEnum precision;
        private ICategoryFilter categoryFilter;
        /// <summary>
        /// This default is replaced by every Create call, so it only matters if a new factory
        /// forgets to assign it.
        /// </summary>
        private ActionModeEnum actionMode = ActionModeEnum.Fight;

        private DefaultActionContext()
        {
        }

        public static DefaultActionContext Create(ActionModeEnum actionMode, ActionPrecisionEnum precision, ICategoryFilter categoryFilter)
        {
            DefaultActionContext context = new DefaultActionContext();
            context.actionMode = actionMode;
            context.precision = precision;
            context.categoryFilter = categoryFilter;
            return context;
        }

        /// <summary>
        /// Shortcut that fills in Fight as the action mode.
        /// </summary>
        public static DefaultActionContext Create(ActionPrecisionEnum precision, ICategoryFilter categoryFilter)
        {
            return Create(ActionModeEnum.Fight, precision, categoryFilter);
        }

        #region IActionContext members

        public ActionModeEnum ActionMode
        {
            get { return actionMode; }
        }

        public ActionPrecisionEnum Precision
        {
            get { return this.precision; }
        }

        public ICategoryFilter CategoryFilter
        {
            get { return this.categoryFilter; }
        }

        #endregion
    }
}
