// Stand-in for DevExpress's WinForms suite (DevExpress.XtraTabbedMdi): the MDI children of a form
// shown maximized, one tab each in a strip at the top of the form; a tab activates its child.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form child)
        {
            MdiChild = child;
        }

        public Form MdiChild { get; private set; }

        public string Text
        {
            get { return MdiChild.Text; }
        }
    }

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page)
        {
            Page = page;
        }

        public XtraMdiTabPage Page { get; private set; }
    }

    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();
        private readonly TabControl tabs = new TabControl();
        private readonly HashSet<Form> away = new HashSet<Form>();
        private Form mdiParent;

        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;

        public XtraTabbedMdiManager()
        {
            tabs.Dock = DockStyle.Top;
            tabs.Height = 22;
            tabs.Visible = false;
            tabs.SelectedIndexChanged += delegate
            {
                if (tabs.SelectedIndex >= 0 && tabs.SelectedIndex < pages.Count && mdiParent.ActiveMdiChild != pages[tabs.SelectedIndex].MdiChild)
                    pages[tabs.SelectedIndex].MdiChild.Activate();
            };
        }

        public XtraTabbedMdiManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public object Images { get; set; }

        public List<XtraMdiTabPage> Pages
        {
            get { return pages; }
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                value.Controls.Add(tabs);
                value.MdiChildActivate += delegate { childActivated(value.ActiveMdiChild); };
            }
        }

        private void childActivated(Form child)
        {
            if (child == null)
                return;
            int index = pages.FindIndex(delegate (XtraMdiTabPage p) { return p.MdiChild == child; });
            if (index < 0)
            {
                XtraMdiTabPage page = new XtraMdiTabPage(child);
                pages.Add(page);
                TabPage tab = new TabPage(child.Text);
                tabs.TabPages.Add(tab);
                child.FormBorderStyle = FormBorderStyle.None;
                child.WindowState = FormWindowState.Maximized;
                child.TextChanged += delegate { tab.Text = child.Text; };
                watchFocus(child, child);
                child.FormClosed += delegate
                {
                    tabs.TabPages.Remove(tab);
                    pages.Remove(page);
                    away.Remove(child);
                    tabs.Visible = pages.Count > 0;
                    if (PageRemoved != null)
                        PageRemoved(this, new MdiTabPageEventArgs(page));
                };
                index = pages.Count - 1;
                tabs.Visible = true;
                if (PageAdded != null)
                    PageAdded(this, new MdiTabPageEventArgs(page));
            }
            tabs.SelectedIndex = index;
            // Windows raises Enter on the MDI child that becomes active; Mono raises only Activated.
            away.Remove(child);
            raiseEnter(child);
        }

        private static void raiseEnter(Form child)
        {
            typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(child, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Windows also raises Enter on the active child each time the focus comes back into it
        /// from elsewhere (a panel of the parent); Mono does not, so the focus of its controls is
        /// watched: once it has left the child, the next control of the child that gets it raises
        /// Enter.
        /// </summary>
        private void watchFocus(Control control, Form child)
        {
            control.GotFocus += delegate
            {
                if (away.Remove(child))
                    raiseEnter(child);
            };
            control.LostFocus += delegate
            {
                if (mdiParent.IsHandleCreated && !mdiParent.Disposing)
                    mdiParent.BeginInvoke((MethodInvoker)delegate { if (!child.IsDisposed && !child.ContainsFocus) away.Add(child); });
            };
            control.ControlAdded += delegate (object sender, ControlEventArgs e) { watchFocus(e.Control, child); };
            foreach (Control inner in control.Controls)
                watchFocus(inner, child);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
