using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;

namespace PRINOLIO
{
    /// <summary>
    /// Prints a report straight to the default printer, without a print dialog. The stock register
    /// summary and its closing-only layout print this way; the details go through the dialog.
    /// </summary>
    public class AutoPrintClass
    {
        readonly LocalReport REPORT;

        public AutoPrintClass(LocalReport REPORT)
        {
            this.REPORT = REPORT;
        }

        public void Print()
        {
            // The report renders as the document is made, so a parameter the layout does not
            // declare or a missing data source fails here, before anything reaches the printer.
            using (PrintDocument document = REPORT.CreatePrintDocument())
            {
                // A new document's PrinterSettings name the system's default printer. With no
                // default printer set they are not valid, and printing would fail less clearly.
                if (!document.PrinterSettings.IsValid)
                {
                    throw new InvalidPrinterException(document.PrinterSettings);
                }
                // The standard controller prints without the "printing page n" window that the
                // framework otherwise shows, so nothing interrupts the user.
                document.PrintController = new StandardPrintController();
                document.Print();
            }
        }
    }
}
