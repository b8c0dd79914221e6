namespace Types.ElectronicProducts.DownloaderList
{
    /// <summary>
    /// Unknown is 0. The Node entries are 1 and 2 and the ASIC entries are 3 and 4.
    /// </summary>
    public enum DownloaderListItemType
    {
        Unknown = 0,
        NodeASIC1 = 1,
        NodeASIC2 = 2,
        ASIC1 = 3,
        ASIC2 = 4
    }
}
