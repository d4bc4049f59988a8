/*
 * View that receives a file name through SetFileName.
 */
namespace ZENTALIO.Views
{
    using System.Windows.Forms;

    using ZENTALIO.Commands;
    using ZENTALIO.Forms;

    public interface ICustomFileView
    {
        void SetFileName(string fileName);
    }
}
