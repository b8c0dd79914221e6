/*
 * Status of a publishing request, with None at zero; Published at three and Completed at seven are
 * different values.
 */
namespace Types.Entities.Misc
{
    public enum PublishingRequestStatus
    {
        None = 0,
        Pending = 1,
        Processing = 2,
        Published = 3,
        Failed = 4,
        // Other names the callers use.
        Canceled = 5,
        Checking = 6,
        Completed = 7,
        ProcessingOnline = 8,
    }
}
