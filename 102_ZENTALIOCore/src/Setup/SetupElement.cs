namespace ZENTALIO.Core.Setup
{
    using System;
    using ZENTALIO.Core.Project;
    using ZENTALIO.Core.Base;

    ///<summary>
    ///Represents the setup element of the application setup
    ///</summary>
    public class SetupElement : TournamentItem, ISetupElement, ICustomProperties
    {
        ///<summary>
        ///Occurs when the setup element has been changed
        ///</summary>
        public event EventHandler Changed;

        ///<summary>
        ///Default constructor
        ///</summary>
        public SetupElement()
        {
        }

        ///<summary>
        ///Gets the identity of the setup element type
        ///</summary>
        ///<returns>The identity of setup element type</returns>
        public virtual string GetTypeIdentity()
        {
            // Uses the runtime type name, so derived types get different identities unless they
            // override this.
            return GetType().Name;
        }

        ///<summary>
        ///Gets the setup element caption
        ///</summary>
        public virtual string GetCaption()
        {
            // With the default empty value this gives the type name plus ": ", e.g. "SetupGroup:
            // ".
            return String.Format("{0}: {1}", GetElementName(), GetElementValue());
        }

        ///<summary>
        ///Gets the setup element name
        ///</summary>
        public virtual string GetElementName()
        {
            return GetType().Name;
        }

        ///<summary>
        ///Gets the setup element value
        ///</summary>
        public virtual string GetElementValue()
        {
            return String.Empty;
        }

        ///<summary>
        ///Raises the <see cref="Changed"/> event
        ///</summary>
        protected void RaiseChanged()
        {
            // Handlers get null event args, not EventArgs.Empty.
            if (Changed != null)
            {
                Changed(this, null);
            }
        }
    }
}
