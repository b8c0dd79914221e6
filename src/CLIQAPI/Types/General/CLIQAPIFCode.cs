/*
 * Enumerates function codes with explicit values, so other code compares and stores the numbers,
 * not the names. Codes 0 to 24 follow declared order. TemporaryKey and IndustrialLock reuse values
 * 12 and 15, so turning either of those values back into text may yield either name. The remaining
 * codes continue from 25 to 54 without gaps.
 */
namespace CLIQAPI.Types.General
{
    public enum CLIQAPIFCode
    {
        /// <summary>
        /// Unknown (0) differs from None (1); a field that is never set holds 0 and therefore reads
        /// as Unknown.
        /// </summary>
        Unknown = 0,
        None = 1,
        SystemKey = 2,
        AAKeyDES = 3,
        AAKeyAES = 4,
        DKey = 5,
        Level3CKey = 6,
        Level2CKey = 7,
        Level1CKey = 8,
        Key = 9,
        NormalKey = 10,
        IndustrialKey = 11,
        DynamicKey = 12,
        Lock = 13,
        NormalLock = 14,
        InsdustrialLock = 15,
        ConstructionLockWithSaunaSchedule = 16,
        IndustrialLockWithSaunaSchedule = 17,
        AASoftware = 18,
        DSoftware = 19,
        CSoftware = 20,
        ProgrammingDevice = 21,
        LowCostProgrammingDevice = 22,
        WallPD = 23,
        MobilePD = 24,
        /// <summary>
        /// Names the callers use for codes above: the same value under a second name.
        /// </summary>
        TemporaryKey = DynamicKey,
        IndustrialLock = InsdustrialLock,
        /// <summary>
        /// Further element codes named by the diagnostics and identity callers, numbered on from 25.
        /// </summary>
        Asic2FCI_NoProgramming = 25,
        Asic2FCI_ProgrammablePowerSupply = 26,
        Asic2FCI_InactiveProgrammablePowerSupply = 27,
        Asic2FCI_ProgrammablePowerSupply_S_20 = 28,
        Asic2FCI_ProgrammablePower_MobilePanel = 29,
        Asic2FCI_ProgrammablePowerSupply_S_19 = 30,
        Asic2FCI_ProgrammablePowerSupply_3028 = 31,
        Asic2FCI_Depositing = 32,
        Asic2FCI_Depositing_M = 33,
        Asic2FCI_Dispensing_N = 34,
        Asic2FCI_Depositing_N = 35,
        Asic2FCI_Depositing_P = 36,
        Asic2FCI_DepositingCoinOrLockPanel = 37,
        Asic2FCI_DepositingCoin_NT = 38,
        Asic2FCI_CashChanger = 39,
        Asic2FCI_Depositing_MT = 40,
        AuditKConfigurationAndNkAudit = 41,
        CLIQ_GO_REMOTE = 42,
        EngineeringModeFCodeOn = 43,
        F4_SessionBackup = 44,
        FCODE_MODULE_REMOTE_VML_CODELOADER = 45,
        LOCALPD_01F = 46,
        LOCALPD_02F = 47,
        LockReservedForSkl = 48,
        LockWithKrmInExternalMemory = 49,
        NormalKeyWithAkInExternalMemory = 50,
        SKLCurentLimitedEncrypted = 51,
        SKLCurrentLimitedPromgramming = 52,
        SysSetEmbedded = 53,
        TK = 54
    }
}
