namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    using System;
    using System.Collections.Generic;

    ///<summary>
    /// Represents a poole for the <see cref="RegionEntity"/>
    ///</summary>
    internal class RegionTwoLettersPoole
    {
        ///<summary>
        /// Contains entities
        ///</summary>
        private Dictionary<String, RegionEntity> poole;

        ///<summary>
        /// Initializes new instance of the <see cref="RegionTwoLettersPoole"/> class
        ///</summary>
        ///<param name="entities">Source entities</param>
        internal RegionTwoLettersPoole(Entities entities)
        {
            if (entities == null)
            {
                // Thrown without a parameter name.
                throw new ArgumentNullException();
            }
            // Sized to the full entity count, even though entities that are not RegionEntity are
            // skipped later.
            this.poole = new Dictionary<string, RegionEntity>(entities.Count);
            loadEntities(entities);
        }

        ///<summary>
        ///Loads the entities into the poole
        ///</summary>
        ///<param name="entities">Source entities</param>
        private void loadEntities(Entities entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                RegionEntity item = entities[i] as RegionEntity;
                // If a TwoLetter key repeats, the first entity is kept and later ones are dropped.
                // A null TwoLetter makes ContainsKey throw ArgumentNullException.
                if (item != null && !poole.ContainsKey(item.TwoLetter))
                {
                    poole.Add(item.TwoLetter, item);
                }
            }
        }

        ///<summary>
        ///Clears the poole
        ///</summary>
        internal void Clear()
        {
            poole.Clear();
            // Releases the dictionary itself, so GetEntity must not be called after Clear.
            poole = null;
        }

        ///<summary>
        ///Gets entity with <paramref name="twoLetter"/> two letters.
        ///If poole has not any entity with specified entity then null will be returned.
        ///</summary>
        ///<param name="twoLetter">Region two letters to obtain</param>
        internal RegionEntity GetEntity(string twoLetter)
        {
            RegionEntity result;
            // The lookup uses the default comparer, so it is case-sensitive. A null key throws
            // ArgumentNullException.
            if (poole.TryGetValue(twoLetter, out result))
            {
                return result;
            }
            return null;
        }
    }
}
