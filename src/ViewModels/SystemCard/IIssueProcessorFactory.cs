namespace ViewModels.SystemCard
{
    public interface IIssueProcessorFactory
    {
        IServerRequestResultsProcessor Create();
    }
}
