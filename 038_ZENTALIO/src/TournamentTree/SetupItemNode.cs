/*
 * Tree node for a setup element whose properties are the element itself. Edits do not mark the
 * observer modified; the node saves the setup through the observer instead. It is a system node
 * that cannot be opened and shows the element's caption with image index 20.
 */
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Setup;

namespace ZENTALIO.TournamentTree
{
	public class SetupItemNode : CustomNode
	{
		#region Constructors
		public SetupItemNode(SetupElement value, ObserverControl observer)
			: base(value, observer)
		{
		}
		#endregion Constructors

        protected override ICustomProperties GetProperties()
        {
            // The element is returned directly as ICustomProperties, so it edits itself rather
            // than through a separate properties type.
            return Target;
        }

		#region Свойства
        private ISetupElement Target
		{
			get
			{
                return (ISetupElement)base.Target;
			}
		}
		#endregion Свойства

        #region IsSystem
        protected override bool GetIsSystem()
        {
            return true;
        }
        #endregion IsSystem

        protected override bool GetCanOpen()
        {
            return false;
        }

		#region ObserverModified
		/// <summary>
		/// Left empty so setup edits do not flag the observer as modified; PropertiesChanged
		/// persists them instead.
		/// </summary>
		protected override void SetObserverModified()
		{
		}
        #endregion ObserverModified

        #region PropertiesChanged
        protected override void PropertiesChanged()
        {
            base.PropertiesChanged();
            saveSetup();
        }
        #endregion PropertiesChanged

        #region saveSetup
        private void saveSetup()
        {
            // Without an observer the change is not saved.
            if (Observer != null)
                Observer.SaveSetup();
        }
        #endregion 

        #region Update
        protected override void Update()
		{
			base.Update();

            if (Target != null)
            {
                Text = Target.GetCaption();
                SetImageIndex(20);
            }
		}
		#endregion Update
	}
}
