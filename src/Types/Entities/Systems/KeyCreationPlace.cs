namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0. The values match CylinderCreationPlace.
    /// </summary>
    public enum KeyCreationPlace
    {
        Unknown = 0,
        Factory = 1,
        Locally = 2,
        // Other names the callers use.
        DK = 3,
        ES = 4,
        Electronic = 5,
        LockingSystems = 6,
    }
}
