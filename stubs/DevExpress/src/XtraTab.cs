// Stand-in for DevExpress's WinForms suite (DevExpress.XtraTab): tab pages on a WinForms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public object Images
        {
            get { return ImageList; }
            set { ImageList = value as ImageList; }
        }
    }

    public class XtraTabPage : TabPage
    {
    }
}
