/*
 * Builds an IReportPresenter from two strings, the report content and the report name.
 */
namespace Interfaces.Actions.DiagnosticReport
{
    public interface IReportPresenterFactory
    {
        IReportPresenter Create(string reportContent, string reportName);
    }
}
