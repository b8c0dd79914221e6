// Stand-in for the reporting library's report document contract (not served by any registry).
// Only what the project's files call is declared here.
namespace Telerik.Reporting
{
    public interface IReportDocument
    {
    }
}
