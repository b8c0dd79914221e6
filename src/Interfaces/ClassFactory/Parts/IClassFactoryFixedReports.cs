/*
 * Builds fixed reports by FixedReportType and drives the PDF viewer that shows them.
 * GenerateFixedReport returns the IFixedReport wrapper, while GenerateReport returns a Telerik
 * Reporting Report directly; both take printDirectly, which defaults to false. The viewer handlers
 * take the viewer and page as object, so callers need no reference to the viewer control type.
 */
using Telerik.Reporting;
using Types.FixedReports;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryFixedReports
    {
        FixedReports.IFixedReport GenerateFixedReport(FixedReportType type);
        FixedReports.IFixedReport GenerateFixedReport(FixedReportType type, object parameter, bool printDirectly = false);

        Report GenerateReport(FixedReportType type, object parameter, bool printDirectly = false);
        void PrintReport(object report, FixedReportType type);

        void OnRadPDFPageUp(object pdfViewer);
        void OnRadPDFPageDown(object pdfViewer);

        void OnRadPDFFirstPage(object pdfViewer);
        void OnRadPDFLastPage(object pdfViewer);

        bool OnKeyDownHandler(object pdfViewer, object selectedPage);
        void OnCurrentPageChanged(object pdfViewer);
        string GetRadPDFCurrentPageNumber(object pdfViewer);
    }
}
