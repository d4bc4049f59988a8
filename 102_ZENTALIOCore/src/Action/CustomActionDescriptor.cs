namespace ZENTALIO.Core.Action
{
    using ZENTALIO.Core.Project;

    /// <summary>
    /// Names a custom action of the add-in, for a tournament item.
    /// </summary>
    public class CustomActionDescriptor : ICustomActionDescriptor
    {
        ITournamentItem item;
        string customId;

        public ITournamentItem TournamentItem
        {
            get { return item; }
            set { item = value; }
        }

        public string CustomId
        {
            get { return customId; }
            set { customId = value; }
        }

        public string GetIdentity()
        {
            return customId;
        }
    }
}
