/*
 * View bound to one tournament item through SetTournamentItem, in addition to the ICustomView
 * operations.
 */
namespace ZENTALIO.Views
{
    using System.Windows.Forms;

    using ZENTALIO.Commands;
    using ZENTALIO.Forms;
    using ZENTALIO.Core.Project;

    public interface ICustomTournamentItemView : ICustomView
    {
        void SetTournamentItem(ITournamentItem item);
    }
}
