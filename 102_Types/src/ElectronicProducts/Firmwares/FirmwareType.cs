namespace Types.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Unknown is 0. The BLE variants come last, at 6 and 7.
    /// </summary>
    public enum FirmwareType
    {
        Unknown = 0,
        ASIC2SystemKey = 1,
        ASIC2Key = 2,
        ASIC2Cylinder = 3,
        WallPD = 4,
        MobilePD = 5,
        ASIC2KeyBLE = 6,
        ASIC2SystemKeyBLE = 7
    }
}
