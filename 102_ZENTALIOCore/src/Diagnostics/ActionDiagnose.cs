/*
 * A diagnosis entry raised during an action, carrying a kind and a visibility besides its text.
 * The constructor is private, so instances come only from the Create overloads. Overloads without
 * a kind use ActionDiagnoseKind.Empty, and those without a visibility use All.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public class ActionDiagnose : BaseDiagnose
    {
        private ActionDiagnoseKind kind;
        /// <summary>
        /// This initializer is always replaced by the constructor argument.
        /// </summary>
        private ActionDiagnoseVisibility visibility = ActionDiagnoseVisibility.All;

        private ActionDiagnose(ActionDiagnoseKind kind, string text, ActionDiagnoseVisibility visibility)
            : base(text)
        {
            this.kind = kind;
            this.visibility = visibility;
        }

        public ActionDiagnoseKind Kind
        {
            get { return kind; }
        }

        public ActionDiagnoseVisibility Visibility
        {
            get { return visibility; }
        }

        public static IDiagnose Create(ActionDiagnoseKind kind, string text)
        {
            return new ActionDiagnose(kind, text, ActionDiagnoseVisibility.All);
        }

        public static IDiagnose Create(ActionDiagnoseKind kind, string text, ActionDiagnoseVisibility visibility)
        {
            return new ActionDiagnose(kind, text, visibility);
        }

        public static IDiagnose Create(string text)
        {
            return Create(ActionDiagnoseKind.Empty, text, ActionDiagnoseVisibility.All);
        }

        public static IDiagnose Create(string text, ActionDiagnoseVisibility visibility)
        {
            return Create(ActionDiagnoseKind.Empty, text, visibility);
        }
    }
}
