namespace ZENTALIO.Params
{
    using System.Windows.Forms;

    using ZENTALIO.Recents;
    using ZENTALIO.Classes;
    using ZENTALIO.Commands;
    using ZENTALIO.Core.Project;

}
