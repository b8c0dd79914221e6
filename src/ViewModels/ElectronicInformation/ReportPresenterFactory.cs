using System.Diagnostics;
using System.IO;
using Interfaces.Actions.DiagnosticReport;

namespace ViewModels.ElectronicInformation
{
    /// <summary>
    /// Presents a diagnostic report as a text file named after the report, written to the temporary
    /// folder and opened with the program the system gives text files.
    /// </summary>
    public class ReportPresenterFactory : IReportPresenterFactory
    {
        public IReportPresenter Create(string reportContent, string reportName) =>
            new ReportPresenter(reportContent, reportName);

        private class ReportPresenter : IReportPresenter
        {
            private readonly string _reportContent;
            private readonly string _reportName;

            public ReportPresenter(string reportContent, string reportName)
            {
                _reportContent = reportContent;
                _reportName = reportName;
            }

            public void Show()
            {
                var file = Path.Combine(Path.GetTempPath(), _reportName + ".txt");
                File.WriteAllText(file, _reportContent);
                Process.Start(file);
            }
        }
    }
}
