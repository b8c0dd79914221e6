namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0, so an unset card is neither active nor disabled.
    /// </summary>
    public enum IDCardStatus
    {
        Unknown = 0,
        Active = 1,
        Disabled = 2,
        // Other names the callers use.
        Inactive = 3,
        None = 4,
    }
}
