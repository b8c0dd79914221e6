namespace Types.ElectronicProducts
{
    /// <summary>
    /// Unknown is -1 and no member is 0, so default(PreselectedElectronicProductType) is an unnamed
    /// value. The BLE variants take 10 to 13.
    /// </summary>
    public enum PreselectedElectronicProductType
    {
        Unknown = -1,
        AAKey = 1,
        CLIQGoKey = 2,
        CLIQGoCylinder = 3,
        CKey = 4,
        DynamicKey = 5,
        NormalKey = 6,
        NormalCylinder = 7,
        WallPD = 8,
        MobilePD = 9,
        CLIQGoKeyBLE = 10,
        DynamicKeyBLE = 11,
        NormalKeyBLE = 12,
        CKeyBLE = 13
    }
}
