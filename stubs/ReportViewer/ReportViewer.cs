// Stand-in for the Microsoft ReportViewer WinForms control, which NuGet does not serve here. It
// keeps the members the project calls and renders a layout plainly: the layout's textboxes with
// their parameter values, then one table of the rows of data source "DataSet1" holding the fields
// the layout's Tablix names. It is not an RDL engine: only "=Parameters!X.Value" and
// "=Fields!X.Value" are evaluated; groups, other expressions, styles and images are not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        // A DataTable, a BindingSource over a DataTable or DataSet, or any list of objects.
        public object Value { get; set; }
    }

    public class RenderingCompleteEventArgs : EventArgs { }
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public class LocalReport
    {
        static readonly Regex FieldRef = new Regex(@"^=\s*Fields!(\w+)\.Value\s*$");
        static readonly Regex ParameterRef = new Regex(@"^=\s*Parameters!(\w+)\.Value\s*$");

        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        string resource;
        Assembly caller;
        Layout layout;
        Rendered rendered;

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string DisplayName { get; set; }

        public string ReportEmbeddedResource
        {
            get { return resource; }
            // The real control looks the name up in the assembly that set it, so the caller is
            // remembered; other loaded assemblies are searched after it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { caller = Assembly.GetCallingAssembly(); resource = value; layout = null; rendered = null; }
        }

        // Values are kept across calls, as the real control keeps them. A name the layout does not
        // declare is refused here when the layout is already known, and again at rendering.
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<ReportParameter> list = parameters.ToList();
            if (!string.IsNullOrEmpty(resource))
                foreach (ReportParameter p in list) Load().Check(p.Name);
            foreach (ReportParameter p in list) values[p.Name] = p.Value;
            rendered = null;
        }

        // There is no sandbox domain here: layouts are only read as XML.
        public void ReleaseSandboxAppDomain() { }

        /// <summary>
        /// A PrintDocument that prints the report page by page, named after DisplayName and
        /// landscape when the layout's page is wider than tall. It renders first, so a bad
        /// parameter or a missing data source fails here and not halfway through a print job.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            Rendered r = Render();
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = string.IsNullOrEmpty(DisplayName) ? "Report" : DisplayName;
            doc.DefaultPageSettings.Landscape = r.Layout.Landscape;
            if (r.Layout.Margins != null) doc.DefaultPageSettings.Margins = r.Layout.Margins;
            int page = 0;
            doc.BeginPrint += (s, e) => page = 0;
            doc.PrintPage += (s, e) =>
            {
                // Pages are drawn in points: in Display units (1/100 in) Mono's printer Graphics put
                // text laid out in a rectangle 100/72 too far out; in points it lands with the
                // lines, and PointScale corrects its size.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                RectangleF m = e.MarginBounds;
                float bottom;
                e.HasMorePages = Paint(e.Graphics, new RectangleF(m.X * 0.72f, m.Y * 0.72f, m.Width * 0.72f, m.Height * 0.72f), page++, PointScale(e.Graphics), out bottom);
            };
            return doc;
        }

        internal void Drop() { rendered = null; }

        Layout Load()
        {
            if (layout != null) return layout;
            if (string.IsNullOrEmpty(resource))
                throw new InvalidOperationException("The report definition for the report has not been specified.");
            Assembly asm = new[] { caller, Assembly.GetEntryAssembly() }.Concat(AppDomain.CurrentDomain.GetAssemblies())
                .FirstOrDefault(a => a != null && !a.IsDynamic && a.GetManifestResourceNames().Contains(resource));
            if (asm == null)
                throw new InvalidOperationException("The report definition '" + resource + "' is not embedded in any loaded assembly.");
            using (var stream = asm.GetManifestResourceStream(resource))
                return layout = new Layout(XDocument.Load(stream));
        }

        // Evaluates the layout against the parameter values and the rows of "DataSet1" as they are
        // now; the result is what the viewer shows and the printer prints until the next render.
        internal Rendered Render()
        {
            Layout l = Load();
            foreach (string name in values.Keys) l.Check(name);
            ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == "DataSet1");
            if (source == null && l.Columns.Count > 0)
                throw new InvalidOperationException("A data source instance has not been supplied for the data source 'DataSet1'.");
            Rendered r = new Rendered { Layout = l };
            r.Header = l.Header.Select(b => Text(b)).ToList();
            r.Footer = l.Footer.Select(b => Text(b)).ToList();
            if (source != null)
                foreach (object item in Items(source.Value))
                    r.Rows.Add(l.Columns.Select(c => Cell(item, c.Field)).ToArray());
            return rendered = r;
        }

        // A header or footer box with its parameter references replaced by their values.
        Box Text(Box b)
        {
            Func<string, string> eval = v =>
            {
                Match m = ParameterRef.Match(v);
                string value;
                if (m.Success) return values.TryGetValue(m.Groups[1].Value, out value) ? value : "";
                return v.StartsWith("=") ? "" : v;
            };
            Box copy = (Box)b.MemberwiseCopy();
            copy.Text = string.Join("\n", b.Paragraphs.Select(runs => string.Concat(runs.Select(eval))));
            return copy;
        }

        static IEnumerable Items(object value)
        {
            BindingSource bs = value as BindingSource;
            if (bs != null)
            {
                // The table behind DataSource and DataMember is read directly: a DataMember left by
                // the designer (the table's name in the typed DataSet) does not apply once a bare
                // DataTable is the DataSource.
                DataSet set = bs.DataSource as DataSet;
                if (set != null)
                    value = set.Tables.Contains(bs.DataMember ?? "") ? set.Tables[bs.DataMember] : set.Tables.Cast<DataTable>().FirstOrDefault();
                else
                    value = bs.DataSource is DataTable || bs.DataSource is DataView ? bs.DataSource : bs.List;
            }
            if (value is DataTable) return ((DataTable)value).DefaultView;
            if (value is IListSource) return ((IListSource)value).GetList();
            return value as IEnumerable ?? new object[0];
        }

        // Rows are read through their property descriptors, which for a DataRowView are the
        // table's columns; a field the data does not hold shows empty.
        static string Cell(object item, string field)
        {
            PropertyDescriptor prop = field == null ? null : TypeDescriptor.GetProperties(item)[field];
            return prop == null ? "" : Convert.ToString(prop.GetValue(item), CultureInfo.CurrentCulture);
        }

        // Paints page "page" (from 0) into b and says whether more pages follow; a negative page
        // paints every row on one long page, as the viewer scrolls. fontScale corrects the font
        // size where g draws text at another size than it should (see PointScale).
        internal bool Paint(Graphics g, RectangleF b, int page, float fontScale, out float bottom)
        {
            Rendered r = rendered ?? Render();
            using (Font font = new Font(FontFamily.GenericSansSerif, 8.5f * fontScale))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                float line = g.MeasureString("Ag", font).Height + 2;
                float y = Boxes(g, r.Header, r.Layout.Width, b, b.Top, font, bold, true) + line / 2;
                List<Column> cols = r.Layout.Columns;
                float[] x = new float[cols.Count + 1];
                x[0] = b.Left;
                float total = cols.Sum(c => c.Width);
                for (int i = 0; i < cols.Count; i++) x[i + 1] = x[i] + b.Width * cols[i].Width / total;
                if (cols.Count > 0)
                {
                    Row(g, bold, x, y, line, cols.Select(c => c.Header).ToArray(), cols);
                    y += line;
                    g.DrawLine(Pens.Black, b.Left, y, b.Right, y);
                }
                int per = page < 0 ? r.Rows.Count : Math.Max(1, (int)((b.Bottom - y) / line));
                int first = Math.Max(page, 0) * per, end = Math.Min(first + per, r.Rows.Count);
                for (int i = first; i < end; i++, y += line) Row(g, font, x, y, line, r.Rows[i], cols);
                bottom = y;
                if (end < r.Rows.Count) return true;
                // What stands below the table follows the last row, on a page of its own when it
                // does not fit under it.
                y += line / 2;
                float below = Boxes(g, r.Footer, r.Layout.Width, b, y, font, bold, false);
                if (page >= 0 && end > first && below > y && below > b.Bottom) return true;
                bottom = Boxes(g, r.Footer, r.Layout.Width, b, y, font, bold, true);
                return false;
            }
        }

        // For g in points: text should measure there as on a bitmap in pixels converted to points.
        // Mono's libgdiplus measures and draws printer text in 96-dpi pixels taken as points, 4/3
        // too large, so the font is shrunk by what this returns; where the two agree it is 1.
        static float PointScale(Graphics g)
        {
            using (Font probe = new Font(FontFamily.GenericSansSerif, 10f))
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics plain = Graphics.FromImage(bitmap))
            {
                plain.PageUnit = GraphicsUnit.Pixel;
                float actual = g.MeasureString("MMMMMMMMMM", probe).Width;
                return actual > 0 ? plain.MeasureString("MMMMMMMMMM", probe).Width * 72f / plain.DpiX / actual : 1;
            }
        }

        // Textboxes that share a Top are one line of the header, each at its Left and Width scaled
        // from the layout's body width to the bounds.
        static float Boxes(Graphics g, List<Box> boxes, float width, RectangleF b, float y, Font font, Font bold, bool draw)
        {
            foreach (var line in boxes.GroupBy(t => t.Top).OrderBy(t => t.Key))
            {
                float height = 0;
                foreach (Box box in line)
                {
                    if (box.Text.Length == 0) continue;
                    Font f = box.Bold ? bold : font;
                    RectangleF area = new RectangleF(b.Left + b.Width * box.Left / width, y, b.Width * box.Width / width, 0);
                    area.Height = g.MeasureString(box.Text, f, new SizeF(area.Width, 10000)).Height;
                    height = Math.Max(height, area.Height);
                    if (draw)
                        using (var sf = new StringFormat { Alignment = box.Align })
                            g.DrawString(box.Text, f, Brushes.Black, area, sf);
                }
                y += height;
            }
            return y;
        }

        // One line of the table; a cell too long for its column is cut with an ellipsis.
        static void Row(Graphics g, Font f, float[] x, float y, float h, string[] cells, List<Column> cols)
        {
            for (int i = 0; i < cells.Length; i++)
                using (var sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, Alignment = cols[i].Align })
                    g.DrawString(cells[i] ?? "", f, Brushes.Black, new RectangleF(x[i] + 2, y, Math.Max(x[i + 1] - x[i] - 4, 1), h), sf);
        }

        static StringAlignment Align(XElement item, XNamespace ns)
        {
            string align = item.Descendants(ns + "TextAlign").Select(a => a.Value).FirstOrDefault();
            return align == "Center" ? StringAlignment.Center : align == "Right" ? StringAlignment.Far : StringAlignment.Near;
        }

        internal sealed class Column { public string Header, Field; public float Width; public StringAlignment Align; }

        internal sealed class Box
        {
            public float Top, Left, Width;
            public bool Bold;
            public StringAlignment Align;
            public List<List<string>> Paragraphs;
            public string Text;
            public object MemberwiseCopy() { return MemberwiseClone(); }
        }

        internal sealed class Rendered
        {
            public Layout Layout;
            public List<Box> Header, Footer;
            public List<string[]> Rows = new List<string[]>();
        }

        // What the stand-in reads of an RDL file: the declared parameters, the fields of
        // "DataSet1", the body's textboxes, the one Tablix and the page orientation.
        internal sealed class Layout
        {
            public readonly List<string> Parameters;
            public readonly List<Column> Columns = new List<Column>();
            public readonly List<Box> Header = new List<Box>(), Footer = new List<Box>();
            public readonly bool Landscape;
            public readonly Margins Margins;
            public readonly float Width;

            public Layout(XDocument doc)
            {
                XNamespace ns = doc.Root.Name.Namespace;
                Parameters = doc.Root.Elements(ns + "ReportParameters").Elements(ns + "ReportParameter")
                    .Select(p => (string)p.Attribute("Name")).ToList();
                XElement set = doc.Root.Elements(ns + "DataSets").Elements(ns + "DataSet")
                    .FirstOrDefault(d => (string)d.Attribute("Name") == "DataSet1");
                Dictionary<string, string> fields = set == null ? new Dictionary<string, string>()
                    : set.Elements(ns + "Fields").Elements(ns + "Field").ToDictionary(f => (string)f.Attribute("Name"), f => (string)f.Element(ns + "DataField") ?? (string)f.Attribute("Name"));
                XElement section = doc.Descendants(ns + "ReportSection").First();
                Width = Math.Max(Inches(section.Element(ns + "Width")), 1);
                XElement page = section.Element(ns + "Page");
                Landscape = page != null && Inches(page.Element(ns + "PageWidth")) > Inches(page.Element(ns + "PageHeight"));
                Func<string, int> margin = side => (int)Math.Round(100 * Inches(page.Element(ns + side + "Margin")));
                if (page != null) Margins = new Margins(margin("Left"), margin("Right"), margin("Top"), margin("Bottom"));
                XElement items = section.Element(ns + "Body").Element(ns + "ReportItems");
                XElement tablix = items.Elements(ns + "Tablix").FirstOrDefault();
                float tableTop = tablix == null ? float.MaxValue : Inches(tablix.Element(ns + "Top"));
                foreach (XElement t in items.Elements(ns + "Textbox"))
                {
                    Box box = new Box
                    {
                        Top = Inches(t.Element(ns + "Top")), Left = Inches(t.Element(ns + "Left")), Width = Inches(t.Element(ns + "Width")),
                        Bold = t.Descendants(ns + "FontWeight").Any(w => w.Value == "Bold"),
                        Align = LocalReport.Align(t, ns),
                        Paragraphs = t.Descendants(ns + "Paragraph").Select(p => p.Descendants(ns + "Value").Select(v => v.Value).ToList()).ToList()
                    };
                    if (box.Width <= 0) box.Width = Width - box.Left;
                    (box.Top < tableTop ? Header : Footer).Add(box);
                }
                if (tablix == null) return;
                List<float> widths = tablix.Descendants(ns + "TablixColumn").Select(c => Inches(c.Element(ns + "Width"))).ToList();
                // The detail row is the one whose cells name fields; a row of plain text heads it.
                List<List<XElement>> rows = tablix.Descendants(ns + "TablixRow").Select(r => r.Descendants(ns + "TablixCell").ToList()).ToList();
                Func<XElement, string> value = c => string.Concat(c.Descendants(ns + "Value").Select(v => v.Value));
                List<XElement> detail = rows.FirstOrDefault(r => r.Any(c => FieldRef.IsMatch(value(c)))) ?? new List<XElement>();
                List<XElement> head = rows.FirstOrDefault(r => r != detail && !r.Any(c => value(c).StartsWith("=")));
                for (int i = 0; i < detail.Count; i++)
                {
                    Match m = FieldRef.Match(value(detail[i]));
                    string field = m.Success ? m.Groups[1].Value : null, data;
                    Columns.Add(new Column
                    {
                        Header = head != null && i < head.Count ? value(head[i]) : field ?? "",
                        Field = field != null && fields.TryGetValue(field, out data) ? data : field,
                        Width = i < widths.Count && widths[i] > 0 ? widths[i] : 1,
                        Align = LocalReport.Align(detail[i], ns)
                    });
                }
            }

            public void Check(string name)
            {
                if (!Parameters.Contains(name))
                    throw new ArgumentException("An attempt was made to set a report parameter '" + name + "' that is not defined in this report.", "parameters");
            }

            // RDL sizes such as "2.5in", "1cm", "10mm" or "12pt", in inches; 0 when absent.
            static float Inches(XElement size)
            {
                Match m = size == null ? Match.Empty : Regex.Match(size.Value.Trim(), @"^([\d.]+)\s*(in|cm|mm|pt|pc)?$");
                if (!m.Success) return 0;
                string unit = m.Groups[2].Value;
                float per = unit == "cm" ? 2.54f : unit == "mm" ? 25.4f : unit == "pt" ? 72f : unit == "pc" ? 6f : 1f;
                return float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) / per;
            }
        }
    }

    public class ReportViewer : UserControl
    {
        bool shown, completionPending;

        public ReportViewer()
        {
            AutoScroll = true;
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ZoomMode ZoomMode { get; set; }
        public int DocumentMapWidth { get; set; }
        public event RenderingCompleteEventHandler RenderingComplete;

        public void Clear()
        {
            LocalReport.Drop();
            shown = false;
            AutoScrollMinSize = Size.Empty;
            Invalidate();
        }

        public void RefreshReport()
        {
            LocalReport.Render();
            shown = true;
            Invalidate();
            // The real control renders in the background and raises RenderingComplete later, and
            // the project subscribes only after calling RefreshReport. So the event is raised from
            // this thread's message loop, once for any number of refreshes before it runs.
            if (completionPending) return;
            completionPending = true;
            Timer later = new Timer { Interval = 1 };
            later.Tick += delegate
            {
                later.Dispose();
                completionPending = false;
                RenderingCompleteEventHandler handler = RenderingComplete;
                if (handler != null) handler(this, new RenderingCompleteEventArgs());
            };
            later.Start();
        }

        public DialogResult PrintDialog()
        {
            using (PrintDocument doc = LocalReport.CreatePrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = doc, UseEXDialog = true })
            {
                DialogResult result = dialog.ShowDialog(FindForm());
                if (result == DialogResult.OK) doc.Print();
                return result;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!shown) return;
            RectangleF area = new RectangleF(AutoScrollPosition.X + 10, AutoScrollPosition.Y + 10, Math.Max(ClientSize.Width - 20, 700), 0);
            try
            {
                float bottom;
                LocalReport.Paint(e.Graphics, area, -1, 1, out bottom);
                Size need = new Size((int)area.Width + 20, (int)(bottom - AutoScrollPosition.Y) + 10);
                if (need != AutoScrollMinSize) AutoScrollMinSize = need;
            }
            catch (Exception ex)
            {
                // The real control shows a processing error in its own area instead of failing.
                e.Graphics.DrawString(ex.Message, Font, Brushes.DarkRed, new RectangleF(10, 10, ClientSize.Width - 20, ClientSize.Height - 20));
            }
        }
    }
}
