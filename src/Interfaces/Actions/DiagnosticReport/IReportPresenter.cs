/*
 * Declares a single parameterless Show operation for a report presenter.
 */
namespace Interfaces.Actions.DiagnosticReport
{
    public interface IReportPresenter
    {
        void Show();
    }
}
