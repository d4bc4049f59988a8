/*
 * Holds a project's editable settings with fixed defaults. String properties read as empty instead
 * of null, and GroupDescriptors stays null until set; this class does not derive it from
 * GroupsTemplate.
 */
using System;

namespace ZENTALIO.Core.Storage
{
    public class ProjectDescriptor
    {
        string projectFileName;
        string location;
        string title;
        string description;
        string groupsTemplate;
        GroupDescriptors groupDescriptors;
        DateTime starts;
        DateTime ends;
        /// <summary>
        /// These defaults apply until set; the setters accept any value, including zero or negative
        /// ones.
        /// </summary>
        int roundDuration = 30;
        int timeDiff = 3;
        bool approveMissing;
        int refCount = 10;
        bool approvePartnerMistakes;

        public ProjectDescriptor()
        {
            // Start and end default to 12:00 and 15:00 on the current local day, a three-hour
            // window; only the date part of Now is kept.
            DateTime dt = DateTime.Now;
            this.starts = new DateTime(dt.Year, dt.Month, dt.Day, 12, 0, 0);
            this.ends = new DateTime(dt.Year, dt.Month, dt.Day, 15, 0, 0);
        }

        /// <summary>
        /// Null assigned to any string property reads back as an empty string.
        /// </summary>
        public string ProjectFileName
        {
            get { return this.projectFileName ?? String.Empty; }
            set { this.projectFileName = value; }
        }

        public string Location
        {
            get { return this.location ?? String.Empty; }
            set { this.location = value; }
        }

        public string Title
        {
            get { return this.title ?? String.Empty; }
            set { this.title = value; }
        }

        public string Description
        {
            get { return this.description ?? String.Empty; }
            set { this.description = value; }
        }

        public string GroupsTemplate
        {
            get { return this.groupsTemplate ?? String.Empty; }
            set { this.groupsTemplate = value; }
        }

        public GroupDescriptors GroupDescriptors
        {
            get { return groupDescriptors; }
            set { groupDescriptors = value; }
        }

        public DateTime Starts
        {
            get { return starts; }
            set { starts = value; }
        }

        public DateTime Ends
        {
            get { return ends; }
            set { ends = value; }
        }

        public int RoundDuration
        {
            get { return this.roundDuration; }
            set { this.roundDuration = value; }
        }

        public int TimeDiff
        {
            get { return timeDiff; }
            set { timeDiff = value; }
        }

        public bool ApproveMissing
        {
            get { return this.approveMissing; }
            set { this.approveMissing = value; }
        }

        public int RefCount
        {
            get { return this.refCount; }
            set { this.refCount = value; }
        }
        public bool ApprovePartnerMistakes
        {
            get { return this.approvePartnerMistakes; }
            set { this.approvePartnerMistakes = value; }				
        }
    }
}
