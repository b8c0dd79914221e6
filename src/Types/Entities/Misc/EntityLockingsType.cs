/*
 * Source of an entity's locking entry, with Unknown at zero; the codes one to four have the same
 * names and values as in SystemLockingType.
 */
namespace Types.Entities.Misc
{
    public enum EntityLockingsType
    {
        Unknown = 0,
        Calculated = 1,
        Programmed = 2,
        Exported = 3,
        Manually = 4,
        ManuallyIgnored = 5,
        CurrentlyHandOut = 6,
        HistoricalHandOut = 7
    }
}
