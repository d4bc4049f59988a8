// Stand-in for DevExpress's WinForms suite (DevExpress.XtraTab): tab pages on a WinForms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : System.EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs(SelectedTabPage));
        }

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
        /// <summary>
        /// This stub only stores the image and never draws it on the tab. DevExpress shows a page's
        /// Image in its header.
        /// </summary>
        public System.Drawing.Image Image { get; set; }
    }
}
