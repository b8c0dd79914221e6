using System.IO;
using FixedReports.Misc;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using ParametersManager.Parameters.FixedReports;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Fixed;
using ViewModels.Base;

namespace ViewModels.ReportViewer
{
    /// <summary>
    /// View model of the report viewer: the report the fixed report parameter asks for, which the
    /// view's report viewer processes; its view hands it the PDF viewer the report is shown in.
    /// </summary>
    public class VMReportViewer : VMBase
    {
        public VMReportViewer(IClassFactory classFactory, IParameterManager parameterManager)
        {
            _classFactory = classFactory;
            if (parameterManager.ExistsParameter<FixedReportParameter>())
            {
                var fixedReport = parameterManager.GetParameter<FixedReportParameter>();
                Report = classFactory.FixedReports.GenerateReport(fixedReport.Type, fixedReport.Parameter, fixedReport.PrintDirectly is bool printDirectly && printDirectly);
            }
        }

        public Telerik.Reporting.Report Report { get; }

        private readonly IClassFactory _classFactory;
        private RadPdfViewer _radPDFViewer;

        /// <summary>
        /// The viewer shows the PDF the report rendered to the temporary file when it was built.
        /// </summary>
        public RadPdfViewer RadPDFViewer
        {
            get => _radPDFViewer;
            set
            {
                _radPDFViewer = value;
                if (Report != null)
                {
                    _radPDFViewer.DocumentSource = new PdfDocumentSource(new MemoryStream(new FileReportOutput(_classFactory).ReadTemporaryFile()));
                }
            }
        }
    }
}
