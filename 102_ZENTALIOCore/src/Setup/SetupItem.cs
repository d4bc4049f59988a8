namespace ZENTALIO.Core.Setup
{
    ///<summary>
    ///Represents the setup item of the application setup
    ///</summary>
    public class SetupItem : SetupElement, ISetupItem
    {
        ///<summary>
        ///Assigns the setup item
        ///</summary>
        ///<param name="item">Source setup item</param>
        public virtual void Assign(ISetupItem item)
        {
        }

        ///<summary>
        ///Default constructor
        ///</summary>
        public SetupItem()
        {
        }
    }
}
