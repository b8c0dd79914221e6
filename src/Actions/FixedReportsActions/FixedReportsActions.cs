using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using MessagesManager.Messages.Dialogs;
using Types.FixedReports;
using Types.Views;

namespace Actions.FixedReportsActions
{
    /// <summary>
    /// Shows the fixed reports in the report viewer, or prints them directly.
    /// </summary>
    public class FixedReportsActions : ActionBase, IFixedReportsActions
    {
        /// <summary>
        /// One report is open at a time, so every report is written to, and read from, the same
        /// file in the temporary folder.
        /// </summary>
        private const string ReportFilename = "FixedReport.pdf";

        private readonly IClassFactory _classFactory;

        public FixedReportsActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public Task ShowPINPUKListReport() => Show(FixedReportType.PINPUKListReceipt);

        public Task ShowCustomerActivationCodeReport() => Show(FixedReportType.CustomerActivationCodeReceipt);

        public Task ShowCKeyPINPUKListReport() => Show(FixedReportType.CKeyPINPUKListReceipt);

        public Task ShowLockchartReport() => Show(FixedReportType.LockchartReport);

        public Task ShowResellerActivationCodeReport(IInstallation installation, bool printDirectly = false)
        {
            var report = _classFactory.FixedReports.GenerateFixedReport(FixedReportType.ResellerActivationCodeReceipt, installation, printDirectly);

            if (printDirectly)
                report.ShowReportPrintDirectly();
            else
                report.ShowReport();

            return Task.CompletedTask;
        }

        private Task Show(FixedReportType type)
        {
            _classFactory.FixedReports.GenerateFixedReport(type).ShowReport();
            return Task.CompletedTask;
        }

        public Task CloseReportViewer()
        {
            _classFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.ReportViewer));
            return Task.CompletedTask;
        }

        public string GetReportFilename() => ReportFilename;
    }
}
