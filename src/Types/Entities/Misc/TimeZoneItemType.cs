namespace Types.Entities.Misc
{
    /// <summary>
    /// Root is 0 and the default.
    /// </summary>
    public enum TimeZoneItemType
    {
        Root = 0,
        Group = 1,
        Item = 2,
        // Other names the callers use.
        DayOfWeek = 3,
        Holiday = 4,
    }
}
