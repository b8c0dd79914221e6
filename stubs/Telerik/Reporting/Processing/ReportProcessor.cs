// Stand-in for the reporting library's report processor (not served by any registry): lays a
// report out (ReportLayout) and renders it to a PDF document through the served PDFsharp package,
// or prints its pages through System.Drawing printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Telerik.Reporting.Processing
{
    public class ReportProcessor
    {
        public PrintController PrintController { get; set; }

        /// <summary>Renders the source's report in the given format; only "PDF" is written.</summary>
        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Rendering format " + format + " is not available.");
            }

            var pages = ReportLayout.Run(ReportOf(reportSource), reportSource);
            return new RenderingResult(PdfCanvas.Render(pages));
        }

        public void PrintReport(ReportSource reportSource, PrinterSettings printerSettings)
        {
            var pages = ReportLayout.Run(ReportOf(reportSource), reportSource);
            using (var document = new PrintDocument { PrinterSettings = printerSettings })
            {
                if (PrintController != null)
                {
                    document.PrintController = PrintController;
                }

                var next = 0;
                document.PrintPage += (sender, e) =>
                {
                    e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
                    var canvas = new GdiCanvas(e.Graphics);
                    foreach (var operation in pages[next].Operations)
                    {
                        operation(canvas);
                    }
                    next++;
                    e.HasMorePages = next < pages.Count;
                };
                document.Print();
            }
        }

        private static Report ReportOf(ReportSource reportSource)
        {
            if (reportSource is InstanceReportSource instance && instance.ReportDocument is Report report)
            {
                return report;
            }
            throw new NotSupportedException("Only a report held in an InstanceReportSource can be processed.");
        }
    }
}
