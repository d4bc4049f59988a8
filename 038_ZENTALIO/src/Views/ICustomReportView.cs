/*
 * View that receives a ReportDescriptor; its other view operations come from ICustomView.
 */
namespace ZENTALIO.Views
{
    using System.Windows.Forms;

    using ZENTALIO.Commands;
    using ZENTALIO.Forms;
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.Reporting;
    using ZENTALIO.Core.Project;

    public interface ICustomReportView : ICustomView
    {
        void SetDescriptor(ReportDescriptor descriptor);
    }
}
