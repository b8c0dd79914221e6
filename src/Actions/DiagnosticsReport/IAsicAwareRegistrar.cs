namespace Actions.DiagnosticsReport
{
    public interface IAsicAwareRegistrar
    {
        void RegisterAsic2Elements(IDebuggingContentCollector contentCollector);
    }
}
