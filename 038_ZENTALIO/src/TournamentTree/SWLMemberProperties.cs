/*
 * Presents the SWLMember held in Target as editable properties. Each setter writes through to the
 * member and calls RaiseChanged only when the new value differs from the current one. Changes
 * raised by the encoding object are passed on as this object's own change notification.
 */
using System;
using System.Text;

using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
    public class SWLMemberProperties : CustomNodeProperties
    {
        private Props.ExpandableEncoding encoding;

        /// <summary>
        /// The cast fails at run time unless Target holds an SWLMember.
        /// </summary>
        private SWLMember member
        {
            get { return (SWLMember)Target; }
        }

        public SWLMemberProperties()
        {
            encoding = new Props.ExpandableEncoding();
            // Without this relay, edits made inside the encoding would not signal a change here.
            encoding.Changed += new EventHandler(delegate(object c, EventArgs e) { RaiseChanged(); });
        }

        public string Callsign
        {
            get { return member.Callsign; }
        }

        public string Name
        {
            get { return member.Name; }
            set
            {
                // Assigning the same text again leaves the member untouched and raises nothing.
                if (!member.Name.Equals(value))
                {
                    member.Name = value;
                    RaiseChanged();
                }
            }
        }

        public string EMail
        {
            get { return member.EMail; }
            set
            {
                if (!member.EMail.Equals(value))
                {
                    member.EMail = value;
                    RaiseChanged();
                }
            }
        }

        public string File
        {
            get { return member.File; }
        }

        public Props.ExpandableEncoding Encoding
        {
            get { return encoding; }
        }

        public int TimeShift
        {
            get { return member.TimeShift; }
            set
            {
                if (!member.TimeShift.Equals(value))
                {
                    member.TimeShift = value;
                    RaiseChanged();
                }
            }
        }
    }
}
