// Stand-in for DevExpress's WinForms suite (DevExpress.XtraBars.Docking): dock panels with a caption
// and a close button, stacked where one panel holds others, beside a splitter; the manager's layout
// is the dock side, size and visibility of its panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }

    public class DockPanel : Panel
    {
        private readonly Panel header = new Panel();
        private readonly Label caption = new Label();
        private readonly List<DockPanel> stacked = new List<DockPanel>();
        private DockingStyle dock = DockingStyle.Left;

        public DockPanel()
        {
            caption.Dock = System.Windows.Forms.DockStyle.Fill;
            caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Button close = new Button();
            close.Text = "x";
            close.Width = 20;
            close.Dock = System.Windows.Forms.DockStyle.Right;
            close.Click += delegate { Visibility = DockVisibility.Hidden; };
            header.Height = 20;
            header.Dock = System.Windows.Forms.DockStyle.Top;
            header.Controls.Add(caption);
            header.Controls.Add(close);
            Controls.Add(header);
        }

        public Guid ID { get; set; }
        public bool FloatVertical { get; set; }

        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        /// <summary>
        /// In this stub Float gives a panel with no docking that stays inside its parent. In
        /// DevExpress a floating panel moves into its own window.
        /// </summary>
        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill
                    : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.None;
            }
        }

        /// <summary>
        /// In this stub AutoHide leaves the panel visible, and the getter never returns AutoHide.
        /// In DevExpress an auto-hidden panel collapses to a tab at the edge of its container.
        /// </summary>
        public DockVisibility Visibility
        {
            get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; }
            set { Visible = value != DockVisibility.Hidden; }
        }

        public new void Show()
        {
            Visibility = DockVisibility.Visible;
        }

        /// <summary>
        /// Panels inside a panel share its height, one above the other in the order they were
        /// added, whatever their z-order becomes.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            header.SendToBack();
            if (e.Control is DockPanel && !stacked.Contains((DockPanel)e.Control))
                stacked.Add((DockPanel)e.Control);
            if (e.Control is DockPanel)
                stack();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            stack();
        }

        internal void stack()
        {
            List<DockPanel> children = stacked.FindAll(delegate (DockPanel panel) { return panel.Parent == this; });
            if (children.Count < 2)
                return;
            // The first panel stands on top, the last one takes the rest.
            header.Visible = false;
            int height = Math.Max(1, ClientSize.Height / children.Count);
            for (int i = children.Count - 2; i >= 0; i--)
            {
                children[i].Height = height;
                ((Control)children[i]).Dock = System.Windows.Forms.DockStyle.Top;
                children[i].SendToBack();
            }
            ((Control)children[children.Count - 1]).Dock = System.Windows.Forms.DockStyle.Fill;
            children[children.Count - 1].BringToFront();
        }
    }

    public class DockManagerSerializationOptions
    {
        /// <summary>
        /// This option is read nowhere in this stub, and panel captions are neither saved nor
        /// restored. In DevExpress it decides whether restoring a layout also restores panel
        /// captions.
        /// </summary>
        public bool RestoreDockPanelsText { get; set; }
    }

    public class DockManager : Component, ISupportInitialize
    {
        private readonly List<DockPanel> panels = new List<DockPanel>();
        private readonly List<DockPanel> rootPanels = new List<DockPanel>();
        private readonly List<string> topZIndexControls = new List<string>();
        private DockPanel activePanel;

        public DockManager() { }

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl Form { get; set; }
        public DockManagerSerializationOptions SerializationOptions { get; } = new DockManagerSerializationOptions();

        public IList<DockPanel> Panels
        {
            get { return panels; }
        }

        public List<DockPanel> RootPanels
        {
            get { return rootPanels; }
        }

        public List<string> TopZIndexControls
        {
            get { return topZIndexControls; }
        }

        public DockPanel ActivePanel
        {
            get { return activePanel; }
            set
            {
                activePanel = value;
                if (value != null)
                    value.Focus();
            }
        }

        public void BeginInit() { }

        /// <summary>Registers the panels and puts a splitter beside each root panel docked to a side.</summary>
        public void EndInit()
        {
            panels.Clear();
            foreach (DockPanel root in rootPanels)
            {
                add(root);
                DockStyle side = ((Control)root).Dock;
                if (root.Parent == null || side == DockStyle.Fill || side == DockStyle.None)
                    continue;
                Splitter splitter = new Splitter();
                splitter.Dock = side;
                root.Parent.Controls.Add(splitter);
                root.Parent.Controls.SetChildIndex(splitter, root.Parent.Controls.GetChildIndex(root));
            }
        }

        private void add(DockPanel panel)
        {
            panels.Add(panel);
            foreach (Control control in panel.Controls)
            {
                if (control is DockPanel)
                    add((DockPanel)control);
            }
        }

        private string key(DockPanel panel, int index)
        {
            return string.IsNullOrEmpty(panel.Name) ? index.ToString() : panel.Name;
        }

        /// <summary>
        /// This stub writes a binary record of key, dock, size and visibility for each panel.
        /// DevExpress saves the layout as XML, so the streams of one can't be read by the other.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(panels.Count);
            for (int i = 0; i < panels.Count; i++)
            {
                writer.Write(key(panels[i], i));
                writer.Write((int)panels[i].Dock);
                writer.Write(panels[i].Width);
                writer.Write(panels[i].Height);
                writer.Write(panels[i].Visible);
            }
            writer.Flush();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            int count = reader.ReadInt32();
            for (int n = 0; n < count; n++)
            {
                string name = reader.ReadString();
                DockingStyle dock = (DockingStyle)reader.ReadInt32();
                int width = reader.ReadInt32(), height = reader.ReadInt32();
                bool visible = reader.ReadBoolean();
                for (int i = 0; i < panels.Count; i++)
                {
                    if (key(panels[i], i) == name)
                    {
                        panels[i].Dock = dock;
                        panels[i].Width = width;
                        panels[i].Height = height;
                        panels[i].Visible = visible;
                    }
                }
            }
            foreach (DockPanel panel in panels)
                panel.stack();
        }
    }
}
