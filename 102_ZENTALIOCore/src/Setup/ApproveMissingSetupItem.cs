namespace ZENTALIO.Core.Setup
{
    /// <summary>
    /// Whether a QSO with a station that sent no log counts, and how many logs must hold that
    /// station for it to count.
    /// </summary>
    public class ApproveMissingSetupItem : SetupItem
    {
        private bool approve;
        private int refCount = 3;

        public bool Approve
        {
            get { return approve; }
            set
            {
                if (!approve.Equals(value))
                {
                    approve = value;
                    RaiseChanged();
                }
            }
        }

        public int RefCount
        {
            get { return refCount; }
            set
            {
                if (!refCount.Equals(value))
                {
                    refCount = value;
                    RaiseChanged();
                }
            }
        }

        public override string GetCaption()
        {
            return Properties.Resources.SetupItem_ApproveMissing_Label;
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            if (item is ApproveMissingSetupItem)
            {
                approve = ((ApproveMissingSetupItem)item).Approve;
                refCount = ((ApproveMissingSetupItem)item).RefCount;
            }
        }
    }
}
