// Stand-in for DevExpress's WinForms suite (DevExpress.Utils): tool tips, appearance and drawing
// helpers, built on System.Windows.Forms and System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates DevExpress.Utils on top of WinForms and System.Drawing. The tool tip controller
    /// merges a control's title and text into one WinForms tool tip. The appearance object passes
    /// each non-empty colour and non-null font it is given on to its owning control. The image
    /// collection pads with blank bitmaps of ImageSize when a key is set past its end. The drawing
    /// helpers hand straight on to Graphics, and ObjectPainter fills its bounds and then draws a 3D
    /// border.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Shows the title and text set for a control as a WinForms tool tip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();

        public ToolTipController() { }

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The super tip is ignored in this stub, unlike DevExpress, which shows it as the
        /// control's tool tip.
        /// </summary>
        public void SetSuperTip(Control control, object superTip) { }

        /// <summary>
        /// HTML text and the icon type are ignored in this stub, unlike DevExpress, which applies
        /// them to the control's tool tip.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }

        public void SetToolTipIconType(Control control, ToolTipIconType value) { }

        public void SetTitle(Control control, string title)
        {
            titles[control] = title;
            update(control);
        }

        public void SetToolTip(Control control, string text)
        {
            texts[control] = text;
            update(control);
        }

        private void update(Control control)
        {
            string title, text;
            titles.TryGetValue(control, out title);
            texts.TryGetValue(control, out text);
            toolTip.SetToolTip(control, string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and text options of a control; a change is handed to the owner.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;

        public AppearanceObject() { }

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Image Image { get; set; }

        public Font Font
        {
            get { return font ?? (owner != null ? owner.Font : Control.DefaultFont); }
            set { font = value; if (owner != null && value != null) owner.Font = value; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (owner != null && !value.IsEmpty) owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (owner != null && !value.IsEmpty) owner.ForeColor = value; }
        }

        /// <summary>
        /// HAlignment is ignored in this stub, unlike DevExpress, whose string format also takes
        /// its horizontal alignment from the text options.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat();
            format.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near
                : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }
    }

    /// <summary>The images of a collection as a resource holds them.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            Images = new List<Image>(images);
        }

        public List<Image> Images { get; private set; }
    }

    /// <summary>Images by index; naming an index the collection lacks adds blank images up to it.</summary>
    public class ImageCollectionImages : List<Image>
    {
        private readonly ImageCollection owner;
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        internal ImageCollectionImages(ImageCollection owner)
        {
            this.owner = owner;
        }

        public void SetKeyName(int index, string name)
        {
            while (Count <= index)
                Add(new Bitmap(owner.ImageSize.Width, owner.ImageSize.Height));
            keys[index] = name;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages images;

        public ImageCollection()
        {
            ImageSize = new Size(16, 16);
            images = new ImageCollectionImages(this);
        }

        public ImageCollection(IContainer container) : this()
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; }

        public ImageCollectionImages Images
        {
            get { return images; }
        }

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(images); }
            set
            {
                images.Clear();
                if (value != null)
                    images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws on a Graphics object.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            Graphics.FillRectangle(brush, rect);
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format)
        {
            Graphics.DrawString(text, font, brush, rect, format);
        }

        public void Dispose() { }
    }

    public class ObjectInfoArgs
    {
        public ObjectInfoArgs(GraphicsCache cache)
        {
            Cache = cache;
        }

        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
    }

    /// <summary>Draws one element of a look: a filled panel, a border or a raised button.</summary>
    public class ObjectPainter
    {
        private readonly Func<Color> color;
        private readonly Border3DStyle border;

        public ObjectPainter(Func<Color> color, Border3DStyle border)
        {
            this.color = color;
            this.border = border;
        }

        public void DrawObject(ObjectInfoArgs e)
        {
            if (e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            using (Brush brush = new SolidBrush(color()))
                e.Graphics.FillRectangle(brush, e.Bounds);
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, border);
        }
    }
}
