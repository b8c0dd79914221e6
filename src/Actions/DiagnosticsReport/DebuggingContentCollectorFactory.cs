/*
 * Gives each Create call a new, empty collector sharing one formatter, so separate reports never
 * mix text.
 */
namespace Actions.DiagnosticsReport
{
    public class DebuggingContentCollectorFactory : IDebuggingContentCollectorFactory
    {
        private readonly IFormatter _formatter;

        public DebuggingContentCollectorFactory(IFormatter formatter)
        {
            _formatter = formatter;
        }

        public IDebuggingContentCollector Create()
        {
            return new DebuggingContentCollector(_formatter);
        }
    }
}
