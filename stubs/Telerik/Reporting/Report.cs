// Stand-in for the reporting library's report base class (not served by any registry).
// Only what the project's files call is declared here.
namespace Telerik.Reporting
{
    public class Report : IReportDocument
    {
    }
}
