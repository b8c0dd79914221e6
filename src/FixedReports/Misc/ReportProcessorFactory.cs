/*
 * Creates a new Telerik ReportProcessor on every call, either a plain one or one that uses a
 * StandardPrintController, which prints without a status dialog.
 */
using System.Drawing.Printing;
using Telerik.Reporting.Processing;

namespace FixedReports.Misc
{
    public class ReportProcessorFactory
    {
        public ReportProcessor Create()
        {
            return new ReportProcessor();
        }

        public ReportProcessor CreateWithStandardPrintController()
        {
            return new ReportProcessor
            {
                PrintController = new StandardPrintController()
            };
        }
    }
}
