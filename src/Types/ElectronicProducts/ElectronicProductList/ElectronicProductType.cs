/*
 * Types of electronic product: Unknown at zero, seven ASIC2 kinds from one, the two PDs at eight
 * and nine, and the industrial key at ten.
 */
namespace Types.ElectronicProducts.ElectronicProductList
{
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

        ASIC2IndustrialKey = 10,
        // Other names the callers use: the names the list and the conversions give a product type
        // stand for it as the service's types name it (ElectronicProductTypeSO).
        AAKey = ASIC2AAKey,
        ApplicationKey33 = ASIC2IndustrialKey,
        CKey = ASIC2CKey,
        /// <summary>
        /// Only Cam, the half-cylinder kinds, None and Smart get new values, which leaves 11 to 13,
        /// 15, 22 to 26 and 28 to 33 with no name.
        /// </summary>
        Cam = 14,
        Cylinder = ASIC2AAKey,
        Half_CylinderCX_Multi = 16,
        Half_CylinderCX_Single = 17,
        Half_CylinderLeverhandle = 18,
        Half_CylinderLockers = 19,
        Half_CylinderPadlock_Multi = 20,
        Half_CylinderPadlock_Single = 21,
        Key3 = WallPD,
        Key6 = MobilePD,
        LDKey = ASIC2DynamicKey,
        LNKey = ASIC2NormalKey,
        LNLock = ASIC2NormalLock,
        None = 27,
        RemoteRim6x3ProfileHalfCylinder = ASIC2DKey,
        RemoteRim6x3ProfileHalfCylinderReverseSide = ASIC2IndustrialLock,
        RemoteRim6x91ProfileHalfCylinder = ASIC2CKey,
        RemoteRim6x91ProfileHalfCylinderReverseSide = ASIC2DynamicKey,
        RemoteRim6x93ProfileHalfCylinder = ASIC2NormalLock,
        RemoteRim6x93ProfileHalfCylinderReverseSide = ASIC2NormalKey,
        Smart = 34,
    }
}
