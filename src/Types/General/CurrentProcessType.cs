namespace Types.General
{
    /// <summary>
    /// Current process kind: None at zero, or HandInOut.
    /// </summary>
    public enum CurrentProcessType
    {
        None = 0,
        HandInOut = 1
    }
}
