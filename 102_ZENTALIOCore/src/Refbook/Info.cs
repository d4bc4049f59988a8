namespace ZENTALIO.Core.Refbook
{
    using System;

    ///<summary>
    ///The refbook information
    ///</summary>
    public class Info : IInfo
    {
        ///<summary>
        ///Entities count
        ///</summary>
        private int entities;
        ///<summary>
        ///Identities count
        ///</summary>
        private int identities;
        ///<summary>
        ///Error string
        ///</summary>
        string diagnose;

        ///<summary>
        ///Default constructor
        ///</summary>
        public Info()
        {
        }

        ///<summary>
        ///Gets or sets entities count
        ///</summary>
        public int Entities
        {
            get { return entities; }
            set { entities = value; }
        }

        ///<summary>
        ///Gets or sets identities count
        ///</summary>
        public int Identities
        {
            get { return identities; }
            set { identities = value; }
        }

        ///<summary>
        ///Gets true if diagnose not empty and not null string, otherwise returns false
        ///</summary>
        public bool HasDiagnose
        {
            // Null and empty both count as no diagnose, i.e. the operation succeeded.
            get { return !String.IsNullOrEmpty(Diagnose); }
        }

        ///<summary>
        ///Gets or sets the diagnose info, string can be null if operation completed successfully
        ///</summary>
        public string Diagnose
        {
            // Null or empty means the operation completed without error.
            get { return diagnose; }
            set { diagnose = value; }
        }
    }
}
