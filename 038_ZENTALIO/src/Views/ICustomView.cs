/*
 * Apart from Identity, its members match members of Form by name and signature, so a Form subclass
 * can implement the interface directly.
 */
namespace ZENTALIO.Views
{
    using System.Windows.Forms;

    using ZENTALIO.Forms;

    /// <summary>
    /// Operations supported by the view.
    /// </summary>
    public interface ICustomView
    {
        string Identity { get; }

        Form MdiParent { get; set; }

        event FormClosedEventHandler FormClosed;
        
        void Activate();
        void Show();
    }
}
