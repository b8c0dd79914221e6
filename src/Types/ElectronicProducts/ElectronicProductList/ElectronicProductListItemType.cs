/*
 * Tags each row of the electronic product list by its place in the tree, in groups split by blank
 * lines: top nodes, per-device nodes, PD rows, per-kind ASIC2 nodes and ASIC2 item rows. The
 * callers' extra names follow, several of them aliases of these values.
 */
namespace Types.ElectronicProducts.ElectronicProductList
{
    public enum ElectronicProductListItemType
    {
        Unknown = 0,

        NodeASIC2 = 1,
        NodeRemote = 2,

        /// <summary>
        /// NodeWallPD and NodeMobilePD sit two below the values of the WallPD and MobilePD rows, at
        /// eight and nine.
        /// </summary>
        NodeASIC2SystemKey = 3,
        NodeASIC2Key = 4,
        NodeASIC2Cylinder = 5,
        NodeWallPD = 6,
        NodeMobilePD = 7,

        WallPD = 8,
        MobilePD = 9,

        /// <summary>
        /// The item group at seventeen lists the same seven kinds in the same order, so each item
        /// is its node plus seven: NodeASIC2CKey is 12 and ASIC2Ckey is 19.
        /// </summary>
        NodeASIC2AAKey = 10,
        NodeASIC2DKey = 11,
        NodeASIC2CKey = 12,
        NodeASIC2NormalKey = 13,
        NodeASIC2DynamicKey = 14,
        NodeASIC2IndustrialLock = 15,
        NodeASIC2NormalLock = 16,

        ASIC2AAkey = 17,
        ASIC2DKey = 18,
        ASIC2Ckey = 19,
        ASIC2NormalKey = 20,
        ASIC2DynamicKey = 21,
        ASIC2IndustrialLock = 22,
        ASIC2NormalLock = 23,
        // Other names the callers use: an alias stands for the member spelled alike; the list's
        // headers (AAKeys) and rows (AAKey) of a product kind are its nodes and items.
        ASIC2AAKey = ASIC2AAkey,
        ASIC2CKey = ASIC2Ckey,
        AAKey = ASIC2AAkey,
        AAKeys = NodeASIC2AAKey,
        /// <summary>
        /// No member has the value 24, 25, 31, 32, 57, 58, 65 or 68 to 71, so Enum.IsDefined is
        /// false for those numbers.
        /// </summary>
        AnnualMasterYearItem = 26,
        AnnualMastersRoot = 27,
        Bootloader2 = 28,
        Bundle = 29,
        BundleSecurityGuard = 30,
        CKey = ASIC2Ckey,
        CKeys = NodeASIC2CKey,
        CLIQElectronicProduct = 33,
        CLIQElectronicProduct_Offline = 34,
        CLIQElectronicProduct_Offline_Deleted = 35,
        CLIQExtensionElectronicProduct = 36,
        CLIQExtensionOfflineCLIQElectronicProduct = 37,
        CLIQExtensionOfflineCLIQElectronicProduct_Offline = 38,
        CLIQExtensionOfflinePredifinedSettingsCLIQElectronicProduct = 39,
        CLIQExtensionOfflinePredifinedSettingsElectronicProduct = 40,
        CLIQExtensionOfflineUpdatesCLIQElectronicProduct = 41,
        CLIQExtensionOfflineUpdatesElectronicProduct = 42,
        CLIQExtensionOfflinneDeletedCLIQElectronicProduct = 43,
        CLIQExtensionOfflinneDeletedPredifinedSettingsElectronicProduct = 44,
        CLIQExtensionPredifinedSettingsCLIQElectronicProduct = 45,
        CLIQExtensionPredifinedSettingsDeletedCLIQElectronicProduct = 46,
        CLIQExtensionPredifinedSettingsElectronicProduct = 47,
        CLIQExtensionUpdatesCLIQElectronicProduct = 48,
        CLIQExtensionUpdatesDeletedCLIQElectronicProduct = 49,
        CLIQExtensionUpdatesElectronicProduct = 50,
        CatalogSectionRoot = 51,
        Category = 52,
        ClientCLIQElectronicProduct = 53,
        ClientCLIQElectronicProduct_Offline = 54,
        Cylinder = 55,
        Downloader = 56,
        DynamicKey = ASIC2DynamicKey,
        DynamicKeys = NodeASIC2DynamicKey,
        ElectronicProductsRoot = 59,
        Firmware = 60,
        Firmware2 = 61,
        Key3 = 62,
        Key6 = 63,
        MastersNetRoot = 64,
        MobilePDs = NodeMobilePD,
        NetCatalogSectionRoot = 66,
        /// <summary>
        /// None is 67 while Unknown is zero, so a default or zeroed field reads as Unknown, not
        /// None.
        /// </summary>
        None = 67,
        NormalKey = ASIC2NormalKey,
        NormalKeys = NodeASIC2NormalKey,
        NormalLock = ASIC2NormalLock,
        NormalLocks = NodeASIC2NormalLock,
        Product = 72,
        RemoteElectronicProductCylinder5PA = 73,
        RemoteElectronicProductCylinder5PX = 74,
        RemoteRim6x91ProfileHalfCylinder = 75,
        RemoteRim6x93ProfileHalfCylinder = 76,
        SKA = 77,
        SecurityClassTitle = 78,
        SecurityGuardHardware = 79,
        Signature = 80,
        SmartkeyName = 81,
        SmartkeyRoot = 82,
        StateActiveItem = 83,
        StateBlockedItem = 84,
        StateInactiveItem = 85,
        StateSectionRoot = 86,
        Subcategory = 87,
        SystemCylinderRoot = 88,
        TenantCLIQ = 89,
        TenantCLIQElectronicProduct = 90,
        TenantCLIQElectronicProduct_Offline = 91,
        UserInterface = 92,
        UserInterfaceSecurityGuard = 93,
        WallPDs = NodeWallPD,
    }
}
