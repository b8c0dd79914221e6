namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0. The values match CylinderCreationPlace.
    /// </summary>
    public enum KeyCreationPlace
    {
        Unknown = 0,
        Factory = 1,
        Locally = 2
    }
}
