/*
 * An integer setting whose starting value comes from the virtual GetDefaultValue and which is
 * written out as its decimal text; TimeDiffSetupItem overrides the default and names its element
 * after a resource label.
 */
namespace ZENTALIO.Core.Setup
{
    public class BaseIntSetupItem : SetupItem
    {
        private int value;

        public BaseIntSetupItem()
        {
            // Virtual call from the constructor, so a subclass override sets the starting value.
            value = GetDefaultValue();
        }

        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                // Changed is raised only when the number actually differs.
                if (!this.value.Equals(value))
                {
                    this.value = value;
                    RaiseChanged();
                }
            }
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            if (item is BaseIntSetupItem)
            {
                // Writes the field directly, so copying raises no change notification.
                value = ((BaseIntSetupItem) item).Value;
            }
        }

        public virtual int GetDefaultValue()
        {
            return 0;
        }

        public override string GetElementValue()
        {
            return Value.ToString();
        }
    }

    public class TimeDiffSetupItem : BaseIntSetupItem
    {
        public override int GetDefaultValue()
        {
            return 2;
        }

        public override string GetElementName()
        {
            return GetLabel();
        }

        public static string GetLabel()
        {
            return Properties.Resources.SetupItem_TimeDiff_Label;
        }
    }
}
