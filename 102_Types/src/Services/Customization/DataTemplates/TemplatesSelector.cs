namespace Types.Services.Customization.DataTemplates
{
    /// <summary>
    /// None is 0, so a default selector names no template set.
    /// </summary>
    public enum TemplatesSelector
    {
        None,
        SystemList,
        SimpleSystemList,
        KeyList,
        CylinderList,
        UserRights,
        SystemKeyList,
        DownloaderList,
        DownloaderSimpleList,
        DownloaderSelectionList,
        BootloaderList,
        BootloaderSelectionList,
        UserList,
        CKeyList,
        PDList,
        FirmwareList,
        FirmwareSimpleList,
        FirmwareSelectionList,
        InstallationList,
        DatabaseUpdateList,
        AdminToolAAKeyList,
        ElectronicProductList,
        ElectronicProductSimpleList,
        ElectronicProductSelectionList,
        AnaTimeZone,
        SimpleKeyList,
        SimpleKeyListGo,
        SimpleCylinderList,
        OpenFileDialog,
        CertificateList,
        AuditEvent,
        AuditEventData,
        MaintenanceList,
        RemotePDList
    }
}
