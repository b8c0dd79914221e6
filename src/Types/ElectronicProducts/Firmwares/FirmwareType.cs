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
        // Other names the callers use: the conversions' names of the five firmware kinds stand for
        // them, as the service's types name them (FirmwareTypeSO); the dynamic and normal keys
        // take the system keys' firmware, the locks the cylinders'.
        ASIC2DynamicKey = ASIC2SystemKey,
        ASIC2Lock = ASIC2Cylinder,
        AsicType2Cylinder = ASIC2Cylinder,
        AsicType2KeyFirmware = ASIC2Key,
        AsicType2SystemKeyFirmware = ASIC2SystemKey,
        CaptureSmartKeyASIC2 = ASIC2Key,
        CaptureSmartKeyASIC2Cylinder = ASIC2Cylinder,
        Downloader = 15,
        ElectronicProduct = 16,
        Factory = ASIC2Key,
        LocalPD = 18,
        MobileReaderPD = MobilePD,
        PreProd = ASIC2Cylinder,
        PreProdCLIQ = MobilePD,
        PreProdComBase = WallPD,
        Production = ASIC2SystemKey,
        RemotePD = 24,
        RemotePDOptions = 25,
        RemoteUploaderDownloader = 26,
        RemoteUploaderPD = 27,
        Undefined = 28,
        UserSmartKeyASIC1 = ASIC2SystemKey,
        WallMountedPD = WallPD,
        WallReaderPD = WallPD,
    }
}
