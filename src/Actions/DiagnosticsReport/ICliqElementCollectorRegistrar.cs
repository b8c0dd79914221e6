namespace Actions.DiagnosticsReport
{
    public interface ICliqElementCollectorRegistrar
    {
        void RegisterElements(IDebuggingContentCollector contentCollector);
    }
}
