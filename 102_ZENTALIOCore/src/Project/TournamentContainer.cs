namespace ZENTALIO.Core.Project
{
    using System;
    using ZENTALIO.Core.Base;

    ///<summary>
    ///Represents the tournament item container
    ///</summary>
    public class TournamentContainer<T> : Container<T>, ITournamentItem where T : TournamentItem, new()
    {
        ///<summary>
        ///Container holder
        ///</summary>
        private ITournamentItem holder;
        ///<summary>
        ///Parent tournament
        ///</summary>
        private Tournament tournament;
        ///<summary>
        ///Parent directory
        ///</summary>
        private ITournamentItem parent;
        ///<summary>
        ///Ths unique identifier
        ///</summary>
        private Guid uid = Guid.NewGuid();

        ///<summary>
        ///Gets or sets the tournament item unique identifier
        ///</summary>
        public Guid Uid
        {
            get { return uid; }
            set { uid = value; }
        }

        ///<summary>
        ///Gets or sets the tournament item holder
        ///</summary>
        public ITournamentItem Holder
        {
            get { return holder; }
            set { holder = value; }
        }

        ///<summary>
        ///Gets or sets the tournament item parent tournament
        ///</summary>
        public Tournament Tournament
        {
            get { return tournament; }
            set { tournament = value; }
        }

        ///<summary>
        ///Gets or sets the tournament item parent directory
        ///</summary>
        public ITournamentItem Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        ///<summary>
        ///See <see cref="Container{T}.Add"/>
        ///</summary>
        public override void Add(T item)
        {
            // New items are wired to the holder when there is one. SWLGroup sets itself as the
            // holder of its members, so members point at the group rather than at this collection.
            if (item != null)
            {
                if (Holder != null)
                {
                    // The tournament is copied at add time. A later change to the holder's
                    // Tournament does not reach items already added.
                    item.Tournament = Holder.Tournament;
                    item.Parent = Holder;
                }
                else
                {
                    item.Tournament = Tournament;
                    item.Parent = this;
                }
            }
            base.Add(item);
        }

        ///<summary>
        ///Gets true if items contains item with relative folder as <paramref name="folder"/> parameter
        ///otherwise returns false
        ///</summary>
        ///<param name="folder">Relative folder name</param>
        public bool ContainRelativeFolder(string folder)
        {
            // Items that don't implement IRelativeFolderItem are skipped. The match is ordinal and
            // case-sensitive.
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is IRelativeFolderItem && ((IRelativeFolderItem)this[i]).Folder.Equals(folder))
                {
                    return true;
                }
            }
            return false;
        }

        ///<summary>
        ///Gets true if items contains item with relative file as <paramref name="file"/> parameter
        ///otherwise returns false
        ///</summary>
        ///<param name="file">Relative file name</param>
        public bool ContainRelativeFile(string file)
        {
            // Same rule as ContainRelativeFolder, applied to IRelativeFileItem.File.
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is IRelativeFileItem && ((IRelativeFileItem)this[i]).File.Equals(file))
                {
                    return true;
                }
            }
            return false;
        }

        ///<summary>
        ///Gets item by <paramref name="uid"/>, if container has not item with specified
        ///uid then null will be returned
        ///</summary>
        ///<param name="uid">Item unique identifier</param>
        public ITournamentItem GetItemByUid(Guid uid)
        {
            // Linear search of the direct items only; nested containers are not searched. The
            // first match wins.
            for (int i = 0; i < Count; i++)
            {
                TournamentItem item = this[i];
                if (item.Uid.Equals(uid))
                {
                    return this[i];
                }
            }
            return null;
        }
    }
}
