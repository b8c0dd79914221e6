namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// Asks the user whether to program again after the chosen marking already exists.
    /// </summary>
    public interface IShouldRetryOnDuplicatedMarkingDecision
    {
        bool AskIfShouldRetry();
    }
}
