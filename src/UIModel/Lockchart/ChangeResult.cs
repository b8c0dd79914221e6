namespace UIModel.Lockchart
{
    /// <summary>
    /// Outcome of a pending authorization change once its batch is saved, discarded or cancelled.
    /// </summary>
    public enum ChangeResult
    {
        Successful,
        Failed,
        Canceled
    }
}
