namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum ElectronicProductOptionField
    {
        AllTypeOfMasters = 1,
        CompanyMaster,
        UserMaster,
        CycleMaster,
        EngineeringMaster,
        ProMaster,
        ResetHitsMaster,
        HotelMaster,
        HotelGuestCardkeyMaster,
        CompanyEngineeringMaster,
        CompanyProMaster,
        CompanyHotelMaster,
        CompanyAccountingMaster,
        AccountingMaster,
        AdvancedProgrammingMaster,
        IncreasedSecurityMaster,
        MinimumNetVersion,
        OperationalMode,
        OperationalTasks,
        AutomaticTimeZone,
        ActivityLog,
        KeyFirmwaresDuplication,
        ParametersValidity,
        Other,
        OtherValue,
        CalSci,
        InstaKeyMemory,
        IgnoreCCMCAuthorization,
        DynamicCipherMagnetics,
        DynamicCipherElectronics,
        KeyProgrammingTools
    }
}
