/*
 * Turns a registrar into report text by letting it register its elements into a content collector
 * and returning what was collected.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    public class ElementReportCreator : ICliqElementReportCreator
    {
        private readonly IDebuggingContentCollectorFactory _contentCollectorFactory;
        private readonly ICliqElementCollectorRegistrar _cliqElementCollector;

        public ElementReportCreator(IDebuggingContentCollectorFactory contentCollectorFactory, ICliqElementCollectorRegistrar cliqElementCollector)
        {
            _contentCollectorFactory = contentCollectorFactory;
            _cliqElementCollector = cliqElementCollector;
        }

        public string CreateContent()
        {
            // A new collector on every call, so calling CreateContent again does not repeat text
            // from earlier runs.
            var contentCollector = _contentCollectorFactory.Create();
            _cliqElementCollector.RegisterElements(contentCollector);
            return contentCollector.GetContent();
        }
    }
}
