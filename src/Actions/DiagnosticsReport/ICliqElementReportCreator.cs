namespace Actions.DiagnosticsReport
{
    public interface ICliqElementReportCreator
    {
        string CreateContent();
    }
}
