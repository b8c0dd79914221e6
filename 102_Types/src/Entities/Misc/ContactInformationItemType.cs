namespace Types.Entities.Misc
{
    /// <summary>
    /// Unknown is 0. MainEmail is 7, apart from Email (3).
    /// </summary>
    public enum ContactInformationItemType
    {
        Unknown = 0,
        Phone = 1,
        MobilePhone = 2,
        Email = 3,
        Custom = 4,
        Fax = 5,
        WebPage = 6,
        MainEmail = 7
    }
}
