// Placeholder: being replaced by the ReportViewer stand-in.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }
    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name; public string Value;
    }
    public class ReportDataSource { public string Name { get; set; } public object Value { get; set; } }
    public class RenderingCompleteEventArgs : EventArgs { }
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);
    public class LocalReport
    {
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportEmbeddedResource { get; set; }
        public string DisplayName { get; set; }
        public void SetParameters(IEnumerable<ReportParameter> parameters) { }
        public void ReleaseSandboxAppDomain() { }
    }
    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();
        public ZoomMode ZoomMode { get; set; }
        public int DocumentMapWidth { get; set; }
        public event RenderingCompleteEventHandler RenderingComplete;
        public void Clear() { }
        public void RefreshReport() { RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs()); }
        public DialogResult PrintDialog() { return DialogResult.Cancel; }
    }
}
