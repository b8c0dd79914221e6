using System.IO;
using System.Windows.Input;
using Commands.FixedReports;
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
    /// view's report viewer processes; its view hands it the PDF viewer the report is shown in. It
    /// offers to print the report and to close the viewer.
    /// </summary>
    public class VMReportViewer : VMBase
    {
        private readonly IClassFactory _classFactory;
        private RadPdfViewer _radPDFViewer;
        private readonly bool _printDirectly;

        public VMReportViewer(IClassFactory classFactory, IParameterManager parameterManager)
        {
            _classFactory = classFactory;
            if (parameterManager.ExistsParameter<FixedReportParameter>())
            {
                var fixedReport = parameterManager.GetParameter<FixedReportParameter>();
                _printDirectly = fixedReport.PrintDirectly is bool printDirectly && printDirectly;
                Report = classFactory.FixedReports.GenerateReport(fixedReport.Type, fixedReport.Parameter, _printDirectly);
                CmdPrint = classFactory.Commands.ResolveRelayCommand(p => Report != null, p => classFactory.FixedReports.PrintReport(Report, fixedReport.Type));
            }
            CmdCloseReportViewer = classFactory.Commands.ResolveCommand<CmdCloseReportViewer>();
        }

        public Telerik.Reporting.Report Report { get; }

        public ICommand CmdPrint { get; }

        public ICommand CmdCloseReportViewer { get; }

        /// <summary>
        /// The viewer shows the PDF the report rendered to the temporary file: when it was built,
        /// or, for a report that loads its data when processed, when the view's report viewer
        /// processed it, before the view hands the PDF viewer over. A report printed directly
        /// renders no PDF.
        /// </summary>
        public RadPdfViewer RadPDFViewer
        {
            get => _radPDFViewer;
            set
            {
                _radPDFViewer = value;
                if (Report != null && !_printDirectly)
                {
                    _radPDFViewer.DocumentSource = new PdfDocumentSource(new MemoryStream(new FileReportOutput(_classFactory).ReadTemporaryFile()));
                }
            }
        }
    }
}
