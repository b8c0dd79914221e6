/*
 * Status of an item in key hand-out and hand-in, with Unknown at zero.
 */
namespace Types.DailyWork
{
    public enum HandOutInItemStatus
    {
        Unknown = 0,
        CurrentlyOut = 1,
        HandIn = 2,
        EstimatedHandInChanged = 3,
        HandOut = 4
    }
}
