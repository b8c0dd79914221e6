namespace Actions.DiagnosticsReport
{
    public interface IDebuggingContentCollectorFactory
    {
        IDebuggingContentCollector Create();
    }
}
