namespace Actions.DiagnosticsReport
{
    public interface IDebuggingContentCollector
    {
        void Add<T>(T entity) where T : class;
        string GetContent();
    }
}
