// Stand-in for DevExpress's WinForms suite (DevExpress.XtraTab): tab pages on a WinForms TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : System.EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage shownPage;

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = shownPage;
            shownPage = SelectedTabPage;
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs(previous, shownPage));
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
        public System.Drawing.Image Image { get; set; }
    }
}
