// Stand-in for DevExpress reports written for this project: stores a report's layout (bands, controls, their set
// properties, bindings, group fields, bar code settings) in this stand-in's own XML and reads it back, and converts
// a layout's geometry when the report unit changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Lets the property grid edit a location or padding as its numbers ("x,y"; "left,right,top,bottom,dpi").</summary>
    internal class NumbersConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string s && context?.PropertyDescriptor != null ? ReportLayout.FromText(context.PropertyDescriptor.PropertyType, s.Replace(" ", "")) : base.ConvertFrom(context, culture, value);
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
            destinationType == typeof(string) && value != null ? ReportLayout.ToText(value) : base.ConvertTo(context, culture, value, destinationType);
    }

    internal static class ReportLayout
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static void Save(XtraReport report, Stream stream)
        {
            var root = Element(report, "XtraReport");
            root.SetAttributeValue("Dpi", report.Dpi.ToString(Inv));
            root.SetAttributeValue("Version", report.Version);
            using (var writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = true, CloseOutput = false }))
                new XDocument(root).Save(writer);
        }

        /// <summary>A control with its children as XML, for the designer's clipboard.</summary>
        internal static string Copy(XRControl control) => Element(control, "Control").ToString();

        internal static XRControl Paste(string xml)
        {
            var e = XElement.Parse(xml);
            var control = (XRControl)Activator.CreateInstance(typeof(XRControl).Assembly.GetType((string)e.Attribute("Type")));
            Read(control, e);
            return control;
        }

        static XElement Element(XRControl control, string name)
        {
            var e = new XElement(name, new XAttribute("Type", control.GetType().FullName));
            foreach (var pair in control.Values.Where(o => o.Value != null && !(o.Key == nameof(XRControl.Text) && control.DataBindings["Text"] != null)))
                if (ToText(pair.Value) is string text)
                    e.SetAttributeValue(pair.Key, text);
            if (control is XRPageInfo info && !string.IsNullOrEmpty(info.RunningBand?.Name))
                e.SetAttributeValue(nameof(XRPageInfo.RunningBand), info.RunningBand.Name);
            foreach (var binding in control.DataBindings)
                e.Add(new XElement("Binding", new XAttribute("PropertyName", binding.PropertyName), new XAttribute("DataMember", binding.DataMember ?? ""),
                    binding.FormatString == null ? null : new XAttribute("FormatString", binding.FormatString)));
            if (control is GroupHeaderBand header)
                foreach (var field in header.GroupFields)
                    e.Add(new XElement("GroupField", new XAttribute("FieldName", field.FieldName ?? ""), new XAttribute("SortOrder", field.SortOrder)));
            if (control is XRBarCode barCode && barCode.Symbology != null)
                e.Add(new XElement("Symbology", new XAttribute("CompactionMode", barCode.Symbology.CompactionMode),
                    new XAttribute("ErrorCorrectionLevel", barCode.Symbology.ErrorCorrectionLevel), new XAttribute("Version", barCode.Symbology.Version)));
            foreach (var child in control.Controls)
                e.Add(Element(child, "Control"));
            return e;
        }

        internal static void Load(XtraReport report, Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            report.Controls.Clear();
            if (float.TryParse((string)root.Attribute("Dpi"), NumberStyles.Float, Inv, out var dpi))
                report.Dpi = dpi;
            report.Version = (string)root.Attribute("Version");
            Read(report, root);
            foreach (var info in report.AllControls<XRPageInfo>().Where(o => o.Tag is RunningBandName).ToList())
            {
                info.RunningBand = report.AllControls<GroupHeaderBand>().FirstOrDefault(o => o.Name == ((RunningBandName)info.Tag).Name);
                info.Tag = null;
            }
        }

        /// <summary>Holds the name of a page info's running band until all bands are read.</summary>
        sealed class RunningBandName
        {
            internal RunningBandName(string name) => Name = name;
            internal string Name { get; }
        }

        static void Read(XRControl control, XElement e)
        {
            foreach (var attribute in e.Attributes().Where(o => o.Name != "Type" && o.Name != "Dpi" && o.Name != "Version"))
            {
                if (attribute.Name == nameof(XRPageInfo.RunningBand))
                {
                    control.Tag = new RunningBandName(attribute.Value);
                    continue;
                }
                var property = control.GetType().GetProperty(attribute.Name.LocalName);
                if (property != null && property.CanWrite)
                    property.SetValue(control, FromText(property.PropertyType, attribute.Value));
            }
            foreach (var b in e.Elements("Binding"))
                control.DataBindings.Add(new XRBinding((string)b.Attribute("PropertyName"), null, (string)b.Attribute("DataMember"), (string)b.Attribute("FormatString")));
            if (control is GroupHeaderBand header)
                foreach (var f in e.Elements("GroupField"))
                    header.GroupFields.Add(new GroupField((string)f.Attribute("FieldName"), (XRColumnSortOrder)Enum.Parse(typeof(XRColumnSortOrder), (string)f.Attribute("SortOrder"))));
            // Any saved symbology is read back as a QR code generator, and only its QR settings
            // are kept; DevExpress bar codes also offer other symbologies, such as Code 128, each
            // with its own settings.
            if (control is XRBarCode barCode && e.Element("Symbology") is XElement s)
                barCode.Symbology = new QRCodeGenerator
                {
                    CompactionMode = (QRCodeCompactionMode)Enum.Parse(typeof(QRCodeCompactionMode), (string)s.Attribute("CompactionMode")),
                    ErrorCorrectionLevel = (QRCodeErrorCorrectionLevel)Enum.Parse(typeof(QRCodeErrorCorrectionLevel), (string)s.Attribute("ErrorCorrectionLevel")),
                    Version = (QRCodeVersion)Enum.Parse(typeof(QRCodeVersion), (string)s.Attribute("Version"))
                };
            foreach (var c in e.Elements("Control"))
            {
                var type = typeof(XRControl).Assembly.GetType((string)c.Attribute("Type"));
                if (type == null || !typeof(XRControl).IsAssignableFrom(type))
                    continue;
                var child = (XRControl)Activator.CreateInstance(type);
                Read(child, c);
                control.Controls.Add(child);
            }
        }

        static string N(float v) => v.ToString("R", Inv);
        static float[] Numbers(string s) => s.Split(',').Select(o => float.Parse(o, NumberStyles.Float, Inv)).ToArray();

        internal static string ToText(object value)
        {
            switch (value)
            {
                case string s: return s;
                case PointFloat p: return N(p.X) + "," + N(p.Y);
                case SizeF z: return N(z.Width) + "," + N(z.Height);
                case PaddingInfo p: return p.Left + "," + p.Right + "," + p.Top + "," + p.Bottom + "," + N(p.Dpi);
                case Margins m: return m.Left + "," + m.Right + "," + m.Top + "," + m.Bottom;
                case Font f: return (f.OriginalFontName ?? f.Name) + "," + N(f.SizeInPoints) + "," + (int)f.Style;
                case Color c: return c.ToArgb().ToString("X8");
                case Image i:
                    using (var stream = new MemoryStream())
                    {
                        i.Save(stream, ImageFormat.Png);
                        return Convert.ToBase64String(stream.ToArray());
                    }
                case Enum en: return en.ToString();
                case IConvertible c: return c.ToString(Inv);
                default: return null;
            }
        }

        internal static object FromText(Type type, string text)
        {
            if (type == typeof(string)) return text;
            if (type == typeof(PointFloat)) { var v = Numbers(text); return new PointFloat(v[0], v[1]); }
            if (type == typeof(SizeF)) { var v = Numbers(text); return new SizeF(v[0], v[1]); }
            if (type == typeof(PaddingInfo)) { var v = Numbers(text); return new PaddingInfo((int)v[0], (int)v[1], (int)v[2], (int)v[3], v[4]); }
            if (type == typeof(Margins)) { var v = Numbers(text); return new Margins((int)v[0], (int)v[1], (int)v[2], (int)v[3]); }
            if (type == typeof(Font))
            {
                var parts = text.Split(',');
                return new Font(parts[0], float.Parse(parts[1], Inv), (FontStyle)int.Parse(parts[2], Inv));
            }
            if (type == typeof(Color)) return Color.FromArgb(int.Parse(text, NumberStyles.HexNumber, Inv));
            if (typeof(Image).IsAssignableFrom(type)) return Image.FromStream(new MemoryStream(Convert.FromBase64String(text)));
            if (type.IsEnum) return Enum.Parse(type, text);
            return Convert.ChangeType(text, type, Inv);
        }

        /// <summary>Multiplies the geometry of the report and all its controls by factor.</summary>
        internal static void Scale(XtraReport report, float factor)
        {
            foreach (var c in report.AllControls<XRControl>().Concat(new XRControl[] { report }))
            {
                if (c.Values.TryGetValue(nameof(XRControl.LocationFloat), out var l) && l is PointFloat p)
                    c.Values[nameof(XRControl.LocationFloat)] = new PointFloat(p.X * factor, p.Y * factor);
                if (c.Values.TryGetValue(nameof(XRControl.SizeF), out var s) && s is SizeF z)
                    c.Values[nameof(XRControl.SizeF)] = new SizeF(z.Width * factor, z.Height * factor);
            }
            int R(int v) => (int)Math.Round(v * factor);
            var m = report.Margins;
            report.Margins = new Margins(R(m.Left), R(m.Right), R(m.Top), R(m.Bottom));
            foreach (var name in new[] { nameof(XtraReport.PageWidth), nameof(XtraReport.PageHeight) })
                if (report.Values.TryGetValue(name, out var v))
                    report.Values[name] = R((int)v);
        }
    }
}
