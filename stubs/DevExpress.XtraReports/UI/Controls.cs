// Stand-in for DevExpress reports written for this project: the report controls (labels, lines, tables, pictures,
// page numbers, QR bar codes) with their data bindings. Geometry is in the units of the report (its Dpi); style
// properties (font, colours, borders, padding, alignment) not set on a control come from its parent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
    public enum PageInfo { None, Number, NumberOfTotal, RomNumber, DateTime, UserName }

    /// <summary>Whether a control's own style values win over a style sheet; kept for the designer code, the
    /// stand-in has no style sheets, so a control's own values always apply.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseBorderDashStyle { get; set; } = true;
    }

    /// <summary>Binds a property of a control (usually Text) to a data member of the report's data.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : System.Collections.ObjectModel.Collection<XRBinding>
    {
        public void AddRange(XRBinding[] bindings) { foreach (var b in bindings) Add(b); }
        public XRBinding this[string propertyName] => this.FirstOrDefault(o => o.PropertyName == propertyName);
    }

    public class XRControlCollection : System.Collections.ObjectModel.Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) => this.owner = owner;
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent?.Controls.Remove(item);
            item.Parent = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }

    /// <summary>The children of a control that are of one kind (rows of a table, cells of a row).</summary>
    public class XRTypedCollection<T> : IEnumerable<T> where T : XRControl
    {
        readonly XRControl owner;
        public XRTypedCollection(XRControl owner) => this.owner = owner;
        public T this[int index] => owner.Controls.OfType<T>().ElementAt(index);
        public int Count => owner.Controls.OfType<T>().Count();
        public void Add(T item) => owner.Controls.Add(item);
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public IEnumerator<T> GetEnumerator() => owner.Controls.OfType<T>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XRControl : Component
    {
        internal static readonly Font DefaultFont = new Font("Times New Roman", 9.75f);
        /// <summary>The values set on this control, by property name; what the layout XML stores.</summary>
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        float dpi = 100;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        internal T Get<T>(T defaultValue, [CallerMemberName] string name = null) => Values.TryGetValue(name, out var v) ? (T)v : defaultValue;
        internal void Set<T>(T value, [CallerMemberName] string name = null) => Values[name] = value;
        /// <summary>A style value: this control's own, else its parent's.</summary>
        internal T Ambient<T>(T defaultValue, [CallerMemberName] string name = null) =>
            Values.TryGetValue(name, out var v) ? (T)v : Parent != null ? Parent.Ambient(defaultValue, name) : defaultValue;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XRControl Parent { get; internal set; }
        [Browsable(false)]
        public XRControlCollection Controls { get; }
        [Browsable(false)]
        public XtraReport RootReport => this as XtraReport ?? Parent?.RootReport;
        [Browsable(false)]
        public Band Band => this as Band ?? Parent?.Band;
        [Browsable(false)]
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        [Browsable(false)]
        public StylePriority StylePriority { get; } = new StylePriority();
        public object Tag { get; set; }

        public string Name { get => Get(""); set => Set(value); }
        public virtual string Text { get => Get(""); set => Set(value); }
        public bool Visible { get => Get(true); set => Set(value); }
        public virtual bool CanGrow { get => Get(true); set => Set(value); }
        public virtual bool CanShrink { get => Get(false); set => Set(value); }
        public bool WordWrap { get => Get(true); set => Set(value); }
        public bool KeepTogether { get => Get(false); set => Set(value); }

        public Font Font { get => Ambient(DefaultFont); set => Set(value); }
        public Color ForeColor { get => Ambient(Color.Black); set => Set(value); }
        public Color BackColor { get => Ambient(Color.Transparent); set => Set(value); }
        public Color BorderColor { get => Ambient(Color.Black); set => Set(value); }
        public BorderSide Borders { get => Ambient(BorderSide.None); set => Set(value); }
        public float BorderWidth { get => Ambient(1f); set => Set(value); }
        public BorderDashStyle BorderDashStyle { get => Ambient(BorderDashStyle.Solid); set => Set(value); }
        [TypeConverter(typeof(NumbersConverter))]
        public PaddingInfo Padding { get => Ambient(PaddingInfo.Empty); set => Set(value); }
        public TextAlignment TextAlignment { get => Ambient(TextAlignment.TopLeft); set => Set(value); }

        /// <summary>The units per inch of the geometry: the report's.</summary>
        public virtual float Dpi { get => RootReport?.Dpi ?? dpi; set => dpi = value; }
        [TypeConverter(typeof(NumbersConverter))]
        public PointFloat LocationFloat { get => Get(PointFloat.Empty); set => Set(value); }
        public virtual SizeF SizeF { get => Get(new SizeF(100, 23)); set => Set(value); }
        [Browsable(false)]
        public Size Size { get => Size.Round(SizeF); set => SizeF = value; }
        [Browsable(false)]
        public float LeftF { get => LocationFloat.X; set => LocationFloat = new PointFloat(value, LocationFloat.Y); }
        [Browsable(false)]
        public float TopF { get => LocationFloat.Y; set => LocationFloat = new PointFloat(LocationFloat.X, value); }
        [Browsable(false)]
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        [Browsable(false)]
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        internal RectangleF BoundsF => new RectangleF(LeftF, TopF, WidthF, HeightF);

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        protected virtual void OnBeforePrint(PrintEventArgs e) => BeforePrint?.Invoke(this, e);
        protected virtual void OnAfterPrint(EventArgs e) => AfterPrint?.Invoke(this, e);
        internal bool RaiseBeforePrint()
        {
            var e = new PrintEventArgs();
            OnBeforePrint(e);
            return !e.Cancel;
        }
        internal void RaiseAfterPrint() => OnAfterPrint(EventArgs.Empty);

        /// <summary>This control's descendants of type T, depth first.</summary>
        public IEnumerable<T> AllControls<T>() where T : XRControl
        {
            foreach (var c in Controls)
            {
                if (c is T t)
                    yield return t;
                foreach (var d in c.AllControls<T>())
                    yield return d;
            }
        }

        public override string ToString() => Name ?? GetType().Name;
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get => Get(false); set => Set(value); }
        public string TextFormatString { get => Get<string>(null); set => Set(value); }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get => Get(1d); set => Set(value); }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() => Cells = new XRTypedCollection<XRTableCell>(this);
        public XRTypedCollection<XRTableCell> Cells { get; }
        public double Weight { get => Get(1d); set => Set(value); }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() => Rows = new XRTypedCollection<XRTableRow>(this);
        public XRTypedCollection<XRTableRow> Rows { get; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress uses them to hold back
        /// the table's layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get => Get(1); set => Set(value); }
        public LineDirection LineDirection { get => Get(LineDirection.Horizontal); set => Set(value); }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get => Get<Image>(null); set => Set(value); }
        public ImageSizeMode Sizing { get => Get(ImageSizeMode.Normal); set => Set(value); }
    }

    /// <summary>Page numbers, counted within the group of RunningBand when it is set.</summary>
    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get => Get(PageInfo.NumberOfTotal); set => Set(value); }
        public string Format { get => TextFormatString; set => TextFormatString = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GroupHeaderBand RunningBand { get; set; }
    }

    public class XRBarCode : XRControl
    {
        public bool AutoModule { get => Get(false); set => Set(value); }
        public bool ShowText { get => Get(true); set => Set(value); }
        public float Module { get => Get(2f); set => Set(value); }
        /// <summary>
        /// A new bar code starts with a QR code symbology in this stub, whereas DevExpress starts
        /// it with Code 128.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public QRCodeGenerator Symbology { get; set; } = new QRCodeGenerator();
    }

    // Controls the designer's toolbox offers; the stand-in prints none of them.
    public class XRChart : XRControl { }
    public class XRCrossBandBox : XRControl { }
    public class XRCrossBandLine : XRControl { }
    public class XRGauge : XRControl { }
    public class XRPivotGrid : XRControl { }
    public class XRSparkline : XRControl { }
    public class XRSubreport : XRControl { }
    public class XRTableOfContents : XRControl { }
    public class XRZipCode : XRControl { }
}
