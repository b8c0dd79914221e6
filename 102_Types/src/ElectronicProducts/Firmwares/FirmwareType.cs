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
        ASIC2SystemKeyBLE = 7,
        // Other names the callers use.
        ASIC2DynamicKey = 8,
        ASIC2Lock = 9,
        AsicType2Cylinder = 10,
        AsicType2KeyFirmware = 11,
        AsicType2SystemKeyFirmware = 12,
        CaptureSmartKeyASIC2 = 13,
        CaptureSmartKeyASIC2Cylinder = 14,
        Downloader = 15,
        ElectronicProduct = 16,
        Factory = 17,
        LocalPD = 18,
        MobileReaderPD = 19,
        PreProd = 20,
        PreProdCLIQ = 21,
        PreProdComBase = 22,
        Production = 23,
        RemotePD = 24,
        RemotePDOptions = 25,
        RemoteUploaderDownloader = 26,
        RemoteUploaderPD = 27,
        Undefined = 28,
        UserSmartKeyASIC1 = 29,
        WallMountedPD = 30,
        WallReaderPD = 31,
    }
}
