namespace Types.Entities.ElectronicProducts
{
    /// <summary>
    /// The underlying type is byte. It uses the same numbers as RemotePDType for wall (0x01) and
    /// mobile (0x02).
    /// </summary>
    public enum BootloaderType : byte
    {
        Unknown = 0x00,
        WallPD = 0x01,
        MobilePD = 0x02,
        // Other names the callers use. The conversions' firmware updater and programmer are the
        // wall and mobile PDs' bootloaders, as the service's types name them (BootloaderSOType).
        ElectronicProductBootloader = 3,
        FirmwareUpdater = WallPD,
        Mobile = MobilePD,
        NotValid = 6,
        Programmer = MobilePD,
        RemotePDBootloader = 8,
        Unknow = Unknown,
        Wall = WallPD,
    }
}
