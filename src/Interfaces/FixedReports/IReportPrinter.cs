/*
 * Prints a Telerik report document to PDF, with or without a target IFile, or on a printer chosen
 * by System.Drawing PrinterSettings.
 */
namespace Interfaces.FixedReports
{
    using System.Drawing.Printing;

    using Interfaces.IO;

    using Telerik.Reporting;

    public interface IReportPrinter
    {
        void PrintToPdf(IReportDocument report);
        void PrintToPdf(IReportDocument report, IFile file);
        void PrintOnStandardPrinter(IReportDocument report, PrinterSettings settings);
    }
}
