// Stand-in for DevExpress's WinForms suite (DevExpress.XtraBars.Docking): a dock manager whose
// layout is the dock side, size and visibility of its panels.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel
    {
        public string ID { get; set; }
    }

    public class DockManager : Component
    {
        private readonly List<DockPanel> panels = new List<DockPanel>();

        public DockManager() { }

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl Form { get; set; }

        public IList<DockPanel> Panels
        {
            get { return panels; }
        }

        private string key(DockPanel panel, int index)
        {
            return string.IsNullOrEmpty(panel.Name) ? index.ToString() : panel.Name;
        }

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
                DockStyle dock = (DockStyle)reader.ReadInt32();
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
        }
    }
}
