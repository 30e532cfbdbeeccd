// PLACEHOLDER (being written).
using Microsoft.Reporting.WinForms;

namespace PRINOLIO
{
    public class AutoPrintClass
    {
        public AutoPrintClass(LocalReport REPORT) { }
        public void Print() { }
    }
}
