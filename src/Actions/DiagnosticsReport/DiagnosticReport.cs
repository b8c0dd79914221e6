/*
 * Produces a diagnostic report for one port and shows it. GenerateAsync runs the work under the UI
 * process indicator, tagged as report generation. The work runs on a thread-pool thread via
 * Task.Run and returns the report content together with a generated report name. The name then
 * loses file-name and path characters that are not allowed before the presenter factory builds and
 * shows the presenter.
 */
using CLIQAPI.Types.Communication;
using System.Threading.Tasks;
using Interfaces.Actions.DiagnosticReport;
using Interfaces.Managers;
using Types.General;

namespace Actions.DiagnosticsReport
{
    public class DiagnosticReport : IDiagnosticReport
    {
        private readonly IReportPresenterFactory _reportPresenterFactory;
        private readonly ICliqElementsDebugger _cliqElementsDebugger;
        private readonly IReportNameGenerator _reportNameGenerator;
        private readonly IUiProcessIndicator _processIndicator;
        private readonly IEscapePathCharactersProvider _escapePathCharactersProvider;

        public DiagnosticReport(IReportPresenterFactory reportPresenterFactory, ICliqElementsDebugger cliqElementsDebugger, IReportNameGenerator reportNameGenerator,
            IUiProcessIndicator processIndicator, IEscapePathCharactersProvider escapePathCharactersProvider)
        {
            _reportPresenterFactory = reportPresenterFactory;
            _cliqElementsDebugger = cliqElementsDebugger;
            _reportNameGenerator = reportNameGenerator;
            _processIndicator = processIndicator;
            _escapePathCharactersProvider = escapePathCharactersProvider;
        }

        public async Task GenerateAsync(CLIQAPIPDPort cliqPort)
        {
            var result = await RunWithProgressIndicator(cliqPort);
            // Item1 is the report content and Item2 the report name; only the name is escaped,
            // since it is used as a file name.
            _reportPresenterFactory.Create(result.Item1, _escapePathCharactersProvider.Escape(result.Item2)).Show();
        }

        private async Task<(string, string)> RunWithProgressIndicator(CLIQAPIPDPort cliqPort)
        {
            return await _processIndicator.ExecuteAsync(() => CreateDebuggingInfoAsync(cliqPort), JobType.GenerateDiagnosticReport);
        }

        private async Task<(string, string)> CreateDebuggingInfoAsync(CLIQAPIPDPort cliqPort)
        {
            // Task.Run keeps the device work off the calling thread; the tuple is evaluated left
            // to right, so the debugging info is gathered before the name is generated.
            return await Task.Run(
                () => (_cliqElementsDebugger.GetDebuggingInfoFor(cliqPort),
                    _reportNameGenerator.Generate(cliqPort)));
        }
    }
}
