namespace ZENTALIO.Core.Setup
{
    using System;
    using System.ComponentModel;
    using ZENTALIO.Core.Utils;

    ///<summary>
    /// Represents the setup group
    ///</summary>
    public class SetupGroup : SetupElement
    {
        [ReadOnly(true)]
        public string Name 
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// A group's caption is its bare name, without the "name: value" form of the base class.
        /// </summary>
        public override string GetCaption()
        {
            return name;
        }

        /// <summary>
        /// One collection is made per group. It has no setter, so callers change its contents
        /// rather than replace it.
        /// </summary>
        public SetupElements Childs 
        {
            get { return childs; }
        }

        string name = String.Empty;
        SetupElements childs = new SetupElements();

        ///<summary>
        /// Initializes new instance of the class SetupGroup
        ///</summary>
        public SetupGroup()
        {
        }
    }
}
