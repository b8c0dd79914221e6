/*
 * Renders or prints Telerik report documents. Both PrintToPdf overloads render PDF through a new
 * ReportProcessor and pass the result to IFileReportOutput, either for the temporary report file
 * or for a given file. PrintOnStandardPrinter prints through a processor that uses a
 * StandardPrintController. Every path first wraps the report with InstanceReportSourceFactory, so
 * that the CultureID parameter is set.
 */
using System.Drawing.Printing;
using Interfaces.FixedReports;
using Interfaces.IO;
using Telerik.Reporting;
using Telerik.Reporting.Processing;

namespace FixedReports.Misc
{
    public class ReportPrinter : IReportPrinter
    {
        private readonly IFileReportOutput _fileReportOutput;
        private readonly ReportProcessorFactory _reportProcessorFactory;
        private readonly InstanceReportSourceFactory _instanceReportSourceFactory;

        public ReportPrinter(IFileReportOutput fileReportOutput, ReportProcessorFactory reportProcessorFactory, InstanceReportSourceFactory instanceReportSourceFactory)
        {
            _fileReportOutput = fileReportOutput;
            _reportProcessorFactory = reportProcessorFactory;
            _instanceReportSourceFactory = instanceReportSourceFactory;
        }


        /// <summary>
        /// With FileReportOutput, the PDF goes to the temporary report file, which is created or
        /// emptied first; ReadTemporaryFile later returns those bytes.
        /// </summary>
        public void PrintToPdf(IReportDocument report)
        {
            RenderingResult result = RenderPdfReport(report);
            _fileReportOutput.SaveInTemporaryFile(result);
        }

        /// <summary>
        /// With FileReportOutput, SaveInFile writes the bytes and then disposes the file, so the
        /// caller should not use it afterwards.
        /// </summary>
        public void PrintToPdf(IReportDocument report, IFile file)
        {
            RenderingResult result = RenderPdfReport(report);
            _fileReportOutput.SaveInFile(result, file);
        }

        /// <summary>
        /// StandardPrintController is the System.Drawing.Printing controller that prints without
        /// showing a status dialog.
        /// </summary>
        public void PrintOnStandardPrinter(IReportDocument report, PrinterSettings settings)
        {
			InstanceReportSource source = _instanceReportSourceFactory.Create(report);
            _reportProcessorFactory.CreateWithStandardPrintController().PrintReport(source, settings);
        }


        private RenderingResult RenderPdfReport(IReportDocument report)
        {
            ReportProcessor reportProcessor = _reportProcessorFactory.Create();
            InstanceReportSource source = _instanceReportSourceFactory.Create(report);
            // Renders with the "PDF" format name and null device info.
            return reportProcessor.RenderReport("PDF", source, null);
        }
    }
}
