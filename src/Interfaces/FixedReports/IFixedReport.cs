/*
 * Fixed report that can be shown, shown as a book, or printed directly.
 */
namespace Interfaces.FixedReports
{
    public interface IFixedReport
    {
        void ShowReport();
        void ShowReportBook();
        void ShowReportPrintDirectly();
    }
}
