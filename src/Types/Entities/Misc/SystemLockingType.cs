/*
 * Source of a system locking; its five values match the first five of EntityLockingsType.
 */
namespace Types.Entities.Misc
{
    public enum SystemLockingType
    {
        Unknown = 0,
        Calculated = 1,
        Programmed = 2,
        Exported = 3,
        Manually = 4
    }
}
