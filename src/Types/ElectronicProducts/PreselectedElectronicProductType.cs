/*
 * Electronic product types to preselect, with Unknown at minus one; no member is zero, so a
 * default value matches none.
 */
namespace Types.ElectronicProducts
{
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
        CKeyBLE = 13,
        // Other names the callers use.
        BleLock = 14,
        BleLockProgrammingAdapter = 15,
        /// <summary>
        /// Cylinder aliases NormalCylinder at seven, and the later names keep their explicit
        /// values, so 16 has no name.
        /// </summary>
        Cylinder = NormalCylinder,
        EasyMobileProgrammingDevice = 17,
        ExternalPowerSupply = 18,
        FixedBleMobileProgrammingDevice = 19,
        Handle = 20,
        MobileProgrammingDevice = 21,
        Module = 22,
        None = 23,
        PCProgrammingDevice = 24,
        Padlock = 25,
        RemoteProgrammingDevice = 26,
        WallReader = 27,
    }
}
