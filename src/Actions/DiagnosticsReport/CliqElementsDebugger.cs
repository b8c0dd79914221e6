using CLIQAPI.Types.Communication;

namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Reads the report content of the element on a port through the report creator the factory picks for it.
    /// </summary>
    public class CliqElementsDebugger : ICliqElementsDebugger
    {
        private readonly IElementCollectorFactory _elementCollectorFactory;

        public CliqElementsDebugger(IElementCollectorFactory elementCollectorFactory)
        {
            _elementCollectorFactory = elementCollectorFactory;
        }

        public string GetDebuggingInfoFor(CLIQAPIPDPort port)
        {
            return _elementCollectorFactory.Create(port).CreateContent();
        }
    }
}
