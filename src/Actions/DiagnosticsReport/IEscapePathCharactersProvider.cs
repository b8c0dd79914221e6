namespace Actions.DiagnosticsReport
{
    public interface IEscapePathCharactersProvider
    {
        string Escape(string str);
    }
}
