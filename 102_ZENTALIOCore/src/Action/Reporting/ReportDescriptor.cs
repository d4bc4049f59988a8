/*
 * Describes a report by its kind, an optional tournament item and an optional custom id, and
 * derives an identity string from the kind and the id.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
    using ZENTALIO.Core.Project;

    public class ReportDescriptor : IReportDescriptor
    {
        ReportKind kind;
        ITournamentItem item;
        string customId;

        public ReportDescriptor()
        {
        }

        public ReportKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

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
            // A null or empty CustomId gives just the kind name. Otherwise the id is appended with
            // no separator, so CustomId "2" adds "2" after the name.
            if (String.IsNullOrEmpty(customId))
            {
                return Kind.ToString();
            }
            return Kind.ToString() + customId;
        }
    }
}
