// Stand-in for the instrumentation widgets, a renderer that cannot be had here. An
// IndicatorWidget reads its InstrumentationStream in a plain format, an XML list of elements with
// a name and bounds "x,y,width,height":
//   <instrument><pictureSet name="PictureSet" bounds="0,0,268,122" /><line .../><slider .../>
//   <frame .../><digitalText ... text="01 - 03" /></instrument>
// It paints them plainly (lines, slider boxes filled when Value is 1, frame outlines, digital
// text; pictures are blank placeholders) and finds the element under a point.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Specialized;

namespace PerpetuumSoft.Instrumentation.Model
{
    public class Element
    {
        private bool _visible = true;
        internal Control Owner;
        internal Rectangle Bounds;

        public string Name { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Repaint(); }
        }

        protected void Repaint()
        {
            if (Owner != null)
                Owner.Invalidate();
        }

        internal virtual void Paint(Graphics graphics, Pen pen)
        {
        }
    }

    public class Instrument : Element
    {
        public List<Element> Elements { get; } = new List<Element>();

        public Element GetByName(string name)
        {
            return Elements.Find(element => element.Name == name);
        }
    }

    public class Slider : Element
    {
        private double _value;

        public double Value
        {
            get { return _value; }
            set { _value = value; Repaint(); }
        }

        internal override void Paint(Graphics graphics, Pen pen)
        {
            if (_value == 1)
                using (Brush brush = new SolidBrush(pen.Color))
                    graphics.FillRectangle(brush, Bounds);
            graphics.DrawRectangle(pen, Bounds);
        }
    }

    /// <summary>
    /// A set of pictures of which ImageIndex is shown; the pictures are blank placeholders.
    /// </summary>
    public class PictureSet : Element
    {
        private int _imageIndex;

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; Repaint(); }
        }
    }

    /// <summary>
    /// A line from the top left to the bottom right corner of its bounds.
    /// </summary>
    public class Line : Element
    {
        internal override void Paint(Graphics graphics, Pen pen)
        {
            graphics.DrawLine(pen, Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom);
        }
    }

    public class Frame : Element
    {
        internal override void Paint(Graphics graphics, Pen pen)
        {
            graphics.DrawRectangle(pen, Bounds);
        }
    }
}

namespace PerpetuumSoft.Instrumentation.Model.Specialized
{
    public class DigitalText : Element
    {
        private string _text = "";
        private Color _activeColor = Color.Lime;

        public string Text
        {
            get { return _text; }
            set { _text = value; Repaint(); }
        }

        public Color ActiveColor
        {
            get { return _activeColor; }
            set { _activeColor = value; Repaint(); }
        }

        internal override void Paint(Graphics graphics, Pen pen)
        {
            graphics.FillRectangle(Brushes.Black, Bounds);
            using (Font font = new Font(FontFamily.GenericMonospace, Bounds.Height / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(_activeColor))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                graphics.DrawString(_text, font, brush, Bounds, center);
            }
        }
    }
}

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
    public class IndicatorWidget : Control
    {
        private string _instrumentationStream;

        public IndicatorWidget()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Instrument = new Instrument { Name = "Instrument", Owner = this };
        }

        public bool HideFocusRectangle { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public string StringRegKey { get; set; }
        public Instrument Instrument { get; }

        public string InstrumentationStream
        {
            get { return _instrumentationStream; }
            set
            {
                _instrumentationStream = value;
                Instrument.Elements.Clear();
                XmlDocument stream = new XmlDocument();
                stream.LoadXml(value);
                foreach (XmlElement item in stream.DocumentElement.SelectNodes("*"))
                {
                    Element element;
                    switch (item.LocalName)
                    {
                        case "pictureSet": element = new PictureSet(); break;
                        case "line": element = new Line(); break;
                        case "slider": element = new Slider(); break;
                        case "frame": element = new Frame(); break;
                        case "digitalText": element = new DigitalText { Text = item.GetAttribute("text") }; break;
                        default: throw new XmlException("Unknown element " + item.LocalName + ".");
                    }
                    string[] bounds = item.GetAttribute("bounds").Split(',');
                    element.Name = item.GetAttribute("name");
                    element.Bounds = new Rectangle(int.Parse(bounds[0]), int.Parse(bounds[1]),
                                                   int.Parse(bounds[2]), int.Parse(bounds[3]));
                    element.Owner = this;
                    Instrument.Elements.Add(element);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The last element of the stream whose bounds hold the point, else the Instrument itself.
        /// </summary>
        public Element GetElementAt(int x, int y)
        {
            return Instrument.Elements.FindLast(element => element.Bounds.Contains(x, y)) ?? Instrument;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Enabled ? ForeColor : SystemColors.GrayText, 2))
                foreach (Element element in Instrument.Elements)
                    if (element.Visible)
                        element.Paint(e.Graphics, pen);
        }
    }
}
