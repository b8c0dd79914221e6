namespace ViewModels.ProgrammingCard.Logic
{
    /// <summary>
    /// The outcome of one programming call, shown to the user through the UI processor.
    /// </summary>
    public interface IProgrammingResult
    {
        void Display(IProgrammingResultUiProcessor programmingResultUiProcessor);
    }
}
