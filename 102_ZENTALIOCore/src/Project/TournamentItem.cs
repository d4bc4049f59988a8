namespace ZENTALIO.Core.Project
{
    using System;
    using System.ComponentModel;
    using ZENTALIO.Core.Base;

    ///<summary>
    ///Represents an item of the tournament which contains a reference to the parent object
    ///</summary>
    public class TournamentItem : ITournamentItem
    {
        ///<summary>
        ///Parent tournament
        ///</summary>
        private Tournament tournament;
        ///<summary>
        ///Parent directory
        ///</summary>
        private ITournamentItem parent;
        ///<summary>
        ///The unique identifier
        ///</summary>
        private Guid uid = Guid.NewGuid();

        ///<summary>
        ///Default constructor
        ///</summary>
        public TournamentItem()
        {
        }

        ///<summary>
        ///Gets or sets the tournament item unique identifier
        ///</summary>
        [Browsable(false)]
        public Guid Uid
        {
            // A fresh Guid is made for each instance. The setter replaces it, and
            // TournamentContainer.GetItemByUid finds items by this value.
            get { return uid; }
            set { uid = value; }
        }

        ///<summary>
        ///Gets or sets the tournament item parent tournament
        ///</summary>
        [Browsable(false)]
        public Tournament Tournament
        {
            // Set by TournamentContainer.Add when the item is added to a container.
            get { return tournament; }
            set { tournament = value; }
        }

        ///<summary>
        ///Gets or sets the tournament item parent directory
        ///</summary>
        [Browsable(false)]
        public ITournamentItem Parent
        {
            // Either the holder of the container or the container itself. TournamentContainer.Add
            // decides which.
            get { return parent; }
            set { parent = value; }
        }
    }
}
