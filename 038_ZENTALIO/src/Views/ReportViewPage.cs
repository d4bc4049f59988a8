/*
 * Pages of a report view: preview, plain text and HTML; Preview is the default value.
 */
namespace ZENTALIO.Views
{
    using System.Windows.Forms;

    using ZENTALIO.Commands;
    using ZENTALIO.Forms;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.Reporting;
    using ZENTALIO.Core.Project;

    enum ReportViewPage
    {
        Preview,
        Text,
        HTML
    }

}
