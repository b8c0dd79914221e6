namespace Types.ElectronicProducts.ElectronicProductList
{
    /// <summary>
    /// Unknown is 0. ASIC2 products are 1 to 7 and PDs are 8 and 9.
    /// </summary>
    public enum ElectronicProductType
    {
        Unknown = 0,

        ASIC2AAKey = 1,
        ASIC2DKey = 2,
        ASIC2CKey = 3,
        ASIC2NormalLock = 4,
        ASIC2IndustrialLock = 5,
        ASIC2DynamicKey = 6,
        ASIC2NormalKey = 7,

        WallPD = 8,
        MobilePD = 9,

        /// <summary>
        /// ASIC2IndustrialKey is 10, after the PDs, so the ASIC2 values are not contiguous.
        /// </summary>
        ASIC2IndustrialKey = 10,
        // Other names the callers use.
        AAKey = 11,
        ApplicationKey33 = 12,
        CKey = 13,
        Cam = 14,
        Cylinder = 15,
        Half_CylinderCX_Multi = 16,
        Half_CylinderCX_Single = 17,
        Half_CylinderLeverhandle = 18,
        Half_CylinderLockers = 19,
        Half_CylinderPadlock_Multi = 20,
        Half_CylinderPadlock_Single = 21,
        Key3 = 22,
        Key6 = 23,
        LDKey = 24,
        LNKey = 25,
        LNLock = 26,
        None = 27,
        RemoteRim6x3ProfileHalfCylinder = 28,
        RemoteRim6x3ProfileHalfCylinderReverseSide = 29,
        RemoteRim6x91ProfileHalfCylinder = 30,
        RemoteRim6x91ProfileHalfCylinderReverseSide = 31,
        RemoteRim6x93ProfileHalfCylinder = 32,
        RemoteRim6x93ProfileHalfCylinderReverseSide = 33,
        Smart = 34,
    }
}
