using Interfaces.ClassFactory;
using Interfaces.Managers;
using ParametersManager.Parameters.FixedReports;
using Telerik.Windows.Controls;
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
            if (parameterManager.ExistsParameter<FixedReportParameter>())
            {
                var fixedReport = parameterManager.GetParameter<FixedReportParameter>();
                Report = classFactory.FixedReports.GenerateReport(fixedReport.Type, fixedReport.Parameter, fixedReport.PrintDirectly is bool printDirectly && printDirectly);
            }
        }

        public Telerik.Reporting.Report Report { get; }

        public RadPdfViewer RadPDFViewer { get; set; }
    }
}
