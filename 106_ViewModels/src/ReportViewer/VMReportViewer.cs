using Telerik.Windows.Controls;
using ViewModels.Base;

namespace ViewModels.ReportViewer
{
    /// <summary>
    /// View model of the report viewer; its view hands it the PDF viewer the report is shown in.
    /// </summary>
    public class VMReportViewer : VMBase
    {
        public RadPdfViewer RadPDFViewer { get; set; }
    }
}
