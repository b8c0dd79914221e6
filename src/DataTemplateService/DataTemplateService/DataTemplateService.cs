/*
 * Fills a lookup table that maps DataTemplateType values to objects found in the WPF application
 * resources, then answers template requests from that table. The constructor asks the class
 * factory for an empty collection and stores it. It then runs RegisterAllDataTemplates, which
 * calls Application.Current.FindResource once per entry and registers each result as Object.
 * GetDataTemplate and the DataTemplateCollection property both read that same stored collection,
 * so the order of steps matters: the collection must exist before registration starts, and
 * registration must finish before anyone reads. In the code shown, resources are looked up only
 * inside RegisterAllDataTemplates, so a later lookup reads only what was registered.
 */
using System;
using System.Windows;
using Types.Services.Customization.DataTemplates;
using Interfaces.Services;
using Interfaces.Services.UI;
using Interfaces.ClassFactory;
using System.Windows.Controls.Primitives;

namespace DataTemplateService.DataTemplateService
{
    /// <summary>
    /// Builds the full table of display templates once, at construction, so later lookups never
    /// touch application resources. Any screen that asks for a template type gets the entry
    /// registered here.
    /// </summary>
    public class DataTemplateService : Interfaces.Services.UI.IDataTemplateService
    {
        /// <summary>
        /// The one table that registration writes and lookup reads. The constructor sets it and no
        /// other line here assigns it, so every caller of GetDataTemplate and of the
        /// DataTemplateCollection property sees the same instance.
        /// </summary>
        IDataTemplateCollection _DataTemplateCollection;
        /// <summary>
        /// Read by the constructor to create the collection, and exposed privately through
        /// ClassFatory. Because the constructor dereferences it, a built instance never holds null
        /// here.
        /// </summary>
        IClassFactory _ClassFactory;

        /// <summary>
        /// Construction needs a running WPF Application with all the template resources merged.
        /// Without Application.Current, or with any key absent, the service cannot be built at all.
        /// </summary>
        public DataTemplateService(IClassFactory classFactory)
        {
            // Stored before the next statement because the collection is created through this
            // field. If classFactory is null, that next statement throws NullReferenceException
            // and no service is built.
            _ClassFactory = classFactory;

            // The collection has to exist before RegisterAllDataTemplates runs, because every
            // registration goes through the DataTemplateCollection property that returns this
            // field.
            _DataTemplateCollection = _ClassFactory.Services.Customization.GenerateDataTemplateCollection();
            // Runs last, after the collection field is set. An exception from any lookup escapes
            // the constructor, so the caller gets that exception instead of a service instance.
            RegisterAllDataTemplates();
        }

        /// <summary>
        /// Private read-only view of the factory passed to the constructor. It returns the field
        /// with no check and no copy.
        /// </summary>
        IClassFactory ClassFatory { get { return _ClassFactory; } }

        #region Interface Implementations 

        /// <summary>
        /// Returns the stored collection itself, not a copy. Registrations made through this
        /// reference land in the same object that GetDataTemplate reads.
        /// </summary>
        public IDataTemplateCollection DataTemplateCollection { get { return _DataTemplateCollection; } }

        /// <summary>
        /// Only reads from the collection filled in the constructor. The caller picks T, while
        /// every entry is registered under Object, so T has to match what the resource really is.
        /// </summary>
        public T GetDataTemplate<T>(DataTemplateType dataTemplate)
        {
            // Pure delegation with no fallback or caching of its own. Whatever the collection does
            // for an unregistered type, or for a T the stored object cannot be, reaches the caller
            // unchanged. For example,
            // GetDataTemplate<DataTemplate>(DataTemplateType.TextDataTemplate) asks for the object
            // that was found under the DefaultTextDataTemplate key.
            return _DataTemplateCollection.GetDataTemplate<T>(dataTemplate);
        }
        #endregion 

        /// <summary>
        /// Each FindResource call looks up a resource key from the application resources. The key
        /// is the string argument, not the enum name, so renaming a key in XAML means changing the
        /// matching string here. A key that cannot be found makes FindResource throw
        /// ResourceReferenceKeyNotFoundException. That exception stops the loop at that line and
        /// leaves every later type unregistered.
        /// </summary>
        public void RegisterAllDataTemplates()
        {
            // The plain text, number and check-box entries map to resources with a "Default"
            // prefix or a different name ("BooleanDataTemplate"), so the key strings do not follow
            // the enum names.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextDataTemplate, Application.Current.FindResource("DefaultTextDataTemplate"));
            // FindResource returns object, which is why every registration passes Object as its
            // type argument. No line in this method checks what type a resource really is.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.NumberDataTemplate, Application.Current.FindResource("DefaultNumberDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CheckBoxDataTemplate, Application.Current.FindResource("BooleanDataTemplate"));

            // From here on, most keys equal their enum names exactly. The comments below mark the
            // places where they do not.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BrokenDataTemplate, Application.Current.FindResource("BrokenDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.LostDataTemplate, Application.Current.FindResource("LostDataTemplate"));
            // Third entry of this small group. EmptyDataTemplate takes the Default prefix again
            // and resolves to DefaultEmptyDataTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.EmptyDataTemplate, Application.Current.FindResource("DefaultEmptyDataTemplate"));

            // The compiler does not check the key string against the XAML, so a mistyped or
            // renamed key shows up only when the constructor runs.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.MechanicalKeyNodeDataTemplate, Application.Current.FindResource("MechanicalKeyNodeDataTemplate"));

            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.KeyCreationPlaceDataTemplate, Application.Current.FindResource("KeyCreationPlaceDataTemplate"));
            // The current-historic variant has a resource of its own, so the two creation-place
            // enum values do not share an object.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CurrentHistoricKeyCreationPlaceDataTemplate, Application.Current.FindResource("CurrentHistoricKeyCreationPlaceDataTemplate"));
            // The enum name and the resource key differ here ("KeyListElementTypeDataTemplate").
            // Search by the key string when looking for the XAML.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.KeyTypeDataTemplate, Application.Current.FindResource("KeyListElementTypeDataTemplate"));
            // The CLIQ entries from here down to CLIQProgrammingDateTimeDataTemplate all use keys
            // identical to their enum names. The simple key-group, deleted and locking entries
            // among them do too.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CLIQNodeDataTemplate, Application.Current.FindResource("CLIQNodeDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleKeyGroupItemTemplate, Application.Current.FindResource("SimpleKeyGroupItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DeletedDataTemplate, Application.Current.FindResource("DeletedDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.LockingDataTemplate, Application.Current.FindResource("LockingDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CLIQIdentityDataTemplate, Application.Current.FindResource("CLIQIdentityDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CLIQProgrammingModeDataTemplate, Application.Current.FindResource("CLIQProgrammingModeDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CLIQProgrammingDateTimeDataTemplate, Application.Current.FindResource("CLIQProgrammingDateTimeDataTemplate"));

            // Simple item templates for the electronic key, the mechanical position and the
            // mechanical key. Each has its own key, so editing one does not change the others.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleElecKeyItemTemplate, Application.Current.FindResource("SimpleElecKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleMechanicalPositionItemTemplate, Application.Current.FindResource("SimpleMechanicalPositionItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleMechanicalKeyItemTemplate, Application.Current.FindResource("SimpleMechanicalKeyItemTemplate"));

            // SimpleKeyItemTemplates FOR CWM:
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CWMSimpleMechanicalKeyItemTemplate, Application.Current.FindResource("CWMSimpleMechanicalKeyItemTemplate"));
            // The electronic-key partner of the CWM mechanical entry above. Both keys keep the CWM
            // prefix that their enum values carry.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CWMSimpleElectronicKeyItemTemplate, Application.Current.FindResource("CWMSimpleElectronicKeyItemTemplate"));

            // Keybank version of the mechanical position item. It is a resource separate from
            // SimpleMechanicalPositionItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.KeybankSimpleMechanicalPositionItemTemplate, Application.Current.FindResource("KeybankSimpleMechanicalPositionItemTemplate"));

            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CylinderCreationPlaceDataTemplate, Application.Current.FindResource("CylinderCreationPlaceDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CylinderInstalledStatusDataTemplate, Application.Current.FindResource("CylinderInstalledStatusDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CylinderSideTypesDataTemplate, Application.Current.FindResource("CylinderSideTypesDataTemplate"));
            // Side A and side B each resolve to their own key, separate from the combined
            // CylinderSideTypesDataTemplate entry just above.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CylinderSideTypeADataTemplate, Application.Current.FindResource("CylinderSideTypeADataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CylinderSideTypeBDataTemplate, Application.Current.FindResource("CylinderSideTypeBDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleCylinderItemTemplate, Application.Current.FindResource("SimpleCylinderItemTemplate"));
            // Keybank version of the cylinder item, registered under a key distinct from
            // SimpleCylinderItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleCylinderKeybankItemTemplate, Application.Current.FindResource("SimpleCylinderKeybankItemTemplate"));

            // SimpleCylinderItemTemplates FOR CWM:
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.CWMSimpleCylinderItemTemplate, Application.Current.FindResource("CWMSimpleCylinderItemTemplate"));

            // CylindersOpenedByKey node for keylist
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleCylindersOpenedByKeyTemplate, Application.Current.FindResource("SimpleCylindersOpenedByKeyTemplate"));

            // UserProfiles
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.UserRightsGroupDataTemplate, Application.Current.FindResource("UserRightsGroupDataTemplate"));
            // The group entry and the bool entry for user rights are two distinct resources, each
            // under a key equal to its enum name.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.UserRightsBoolDataTemplate, Application.Current.FindResource("UserRightsBoolDataTemplate"));

            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SystemNodeDataTemplate, Application.Current.FindResource("SystemNodeDataTemplate"));
            // SelectKeyCellTemplate has no Data in its name, and the key string matches that
            // spelling exactly.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectKeyCellTemplate, Application.Current.FindResource("SelectKeyCellTemplate"));

            // The overdue key list has its own system-node resource, separate from
            // SystemNodeDataTemplate above, plus a mechanical position template.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.OverdueKeyListSystemNodeDataTemplate, Application.Current.FindResource("OverdueKeyListSystemNodeDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.OverdueKeyListMechPosTemplate, Application.Current.FindResource("OverdueKeyListMechPosTemplate"));

            // Levels of editability for TextBox
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxEditable, Application.Current.FindResource("TextBoxEditable"));
            // Together with TextBoxEditable above, the six entries ending at TextBoxDisabled each
            // resolve to their own key. Each key is named exactly as its enum value, with no
            // DataTemplate suffix.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxPersistentEdit, Application.Current.FindResource("TextBoxPersistentEdit"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxPartiallyEditable, Application.Current.FindResource("TextBoxPartiallyEditable"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxReadOnly, Application.Current.FindResource("TextBoxReadOnly"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxViewer, Application.Current.FindResource("TextBoxViewer"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.TextBoxDisabled, Application.Current.FindResource("TextBoxDisabled"));

            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.IndeterministicProgressBarDataTemplate, Application.Current.FindResource("IndeterministicProgressBarDataTemplate"));

            // The downloader block pairs three cell templates (type, node, active cell) with three
            // item templates (node item, plain item, selection item). Each of the six has its own
            // key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DownloaderTypeTemplate, Application.Current.FindResource("DownloaderTypeTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DownloaderNodeDataTemplate, Application.Current.FindResource("DownloaderNodeDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DownloaderActiveCellDataTemplate, Application.Current.FindResource("DownloaderActiveCellDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleDownloaderItemNodeTemplate, Application.Current.FindResource("SimpleDownloaderItemNodeTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SimpleDownloaderItemTemplate, Application.Current.FindResource("SimpleDownloaderItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionDownloaderItemTemplate, Application.Current.FindResource("SelectionDownloaderItemTemplate"));

            // The Bootloader, Firmware and Remote PD groups follow the same layout, with type or
            // node cells, node item templates per device kind and selection item templates. Each
            // device kind, mobile or wall PD, has its own key in each group.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderTypeTemplate, Application.Current.FindResource("BootloaderTypeTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderNodeDataTemplate, Application.Current.FindResource("BootloaderNodeDataTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderNodeMobilePDItemTemplate, Application.Current.FindResource("BootloaderNodeMobilePDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderNodeWallPDItemTemplate, Application.Current.FindResource("BootloaderNodeWallPDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderMobilePDItemTemplate, Application.Current.FindResource("BootloaderMobilePDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.BootloaderWallPDItemTemplate, Application.Current.FindResource("BootloaderWallPDItemTemplate"));
            // The selection entries list wall before mobile, the reverse of the item entries
            // above. This has no effect on lookup because each value has its own key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionBootloaderWallPDItemTemplate, Application.Current.FindResource("SelectionBootloaderWallPDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionBootloaderMobilePDItemTemplate, Application.Current.FindResource("SelectionBootloaderMobilePDItemTemplate"));

            // The firmware cell templates use keys equal to their enum names:
            // FirmwareTypeCellTemplate, FirmwareNodeCellTemplate and FirmwareActiveCellTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareTypeCellTemplate, Application.Current.FindResource("FirmwareTypeCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeCellTemplate, Application.Current.FindResource("FirmwareNodeCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareActiveCellTemplate, Application.Current.FindResource("FirmwareActiveCellTemplate"));

            // The FirmwareNode* entries are the node-level items and the Firmware* entries below
            // are the leaf items. Both sets come in ASIC2 cylinder, key, system key and PD
            // variants, each with a separate resource key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeASIC2ItemTemplate, Application.Current.FindResource("FirmwareNodeASIC2ItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeASIC2CylinderItemTemplate, Application.Current.FindResource("FirmwareNodeASIC2CylinderItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeASIC2KeyItemTemplate, Application.Current.FindResource("FirmwareNodeASIC2KeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeASIC2SystemKeyItemTemplate, Application.Current.FindResource("FirmwareNodeASIC2SystemKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeMobilePDItemTemplate, Application.Current.FindResource("FirmwareNodeMobilePDItemTemplate"));
            // The node list also has a remote item and a plain ASIC2 item. Neither has a matching
            // leaf entry among the Firmware* lines below.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeRemoteItemTemplate, Application.Current.FindResource("FirmwareNodeRemoteItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareNodeWallPDItemTemplate, Application.Current.FindResource("FirmwareNodeWallPDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareASIC2CylinderItemTemplate, Application.Current.FindResource("FirmwareASIC2CylinderItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareASIC2KeyItemTemplate, Application.Current.FindResource("FirmwareASIC2KeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareASIC2SystemKeyItemTemplate, Application.Current.FindResource("FirmwareASIC2SystemKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareMobilePDItemTemplate, Application.Current.FindResource("FirmwareMobilePDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.FirmwareWallPDItemTemplate, Application.Current.FindResource("FirmwareWallPDItemTemplate"));
            // Only the ASIC2 set gets a selection template in this group. The mobile and wall PD
            // firmware items have none registered here.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionFirmwareASIC2ItemTemplate, Application.Current.FindResource("SelectionFirmwareASIC2ItemTemplate"));

            // Daily-work cell templates for hand-out, hand-in, changed hand-in date, overdue and
            // estimated hand-in date. Each of these five resolves to a key equal to its enum name.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DailyWorkKeyListHandOutCellTemplate, Application.Current.FindResource("DailyWorkKeyListHandOutCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DailyWorkKeyListHandInCellTemplate, Application.Current.FindResource("DailyWorkKeyListHandInCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DailyWorkHandInDateTimeChangedCellTemplate, Application.Current.FindResource("DailyWorkHandInDateTimeChangedCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DailyWorkOverdueCellTemplate, Application.Current.FindResource("DailyWorkOverdueCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.DailyWorkKeyListEstimatedHandInDateCellTemplate, Application.Current.FindResource("DailyWorkKeyListEstimatedHandInDateCellTemplate"));
            // Here the enum value and the key differ. EstimatedHandInDateCellTemplate resolves to
            // DailyWorkHandOutDateTime, so the XAML for this entry is found under that key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.EstimatedHandInDateCellTemplate, Application.Current.FindResource("DailyWorkHandOutDateTime"));

            // Hand in/out selection items come in three kinds: mechanical key, system key and
            // mechanical position. Each kind has its own key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.HandInOutSelectionMechanicalKeyItemTemplate, Application.Current.FindResource("HandInOutSelectionMechanicalKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.HandInOutSelectionSystemKeyItemTemplate, Application.Current.FindResource("HandInOutSelectionSystemKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.HandInOutSelectionMechanicalPositionItemTemplate, Application.Current.FindResource("HandInOutSelectionMechanicalPositionItemTemplate"));

            // Three contact-information cell variants (filled, empty and single) are registered,
            // each under a key equal to its enum name.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ContactInformationCellTemplate, Application.Current.FindResource("ContactInformationCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ContactInformationEmptyCellTemplate, Application.Current.FindResource("ContactInformationEmptyCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ContactInformationSingleCellTemplate, Application.Current.FindResource("ContactInformationSingleCellTemplate"));

            // The resource keys in this group are abbreviated ("CKeyTypeTemplate",
            // "PDNodeCellTemplate", "PDListElementTypeCellTemplate", "AAKeyTypeTemplate") and do
            // not match the enum names.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.PatentCKeyTypeDataTemplate, Application.Current.FindResource("CKeyTypeTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.PartialDismantlingNodeCellTemplate, Application.Current.FindResource("PDNodeCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.PartialDismantlingKeyTypeCellTemplate, Application.Current.FindResource("PDListElementTypeCellTemplate"));

            // Like the other patent key-type entry above, the enum value carries a Patent prefix
            // and a DataTemplate suffix that the key AAKeyTypeTemplate lacks.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.PatentAAKeyTypeDataTemplate, Application.Current.FindResource("AAKeyTypeTemplate"));

            // Electronic Product Firmware:
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductTypeCellDataTemplate, Application.Current.FindResource("ElectronicProductTypeCellTemplate"));
            // As with the type cell just above, the keys in this group drop the Data word that the
            // enum names carry. The node cell, active cell, node item, sub-node item and item
            // entries all follow that pattern.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductNodeCellDataTemplate, Application.Current.FindResource("ElectronicProductNodeCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductActiveCellDataTemplate, Application.Current.FindResource("ElectronicProductActiveCellTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductNodeItemDataTemplate, Application.Current.FindResource("ElectronicProductNodeItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductSubNodeItemDataTemplate, Application.Current.FindResource("ElectronicProductSubNodeItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.ElectronicProductItemDataTemplate, Application.Current.FindResource("ElectronicProductItemTemplate"));
            // The selection entry resolves to SelectionElectronicProductASIC2ItemTemplate. That
            // key contains ASIC2, which the enum value does not.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionElectronicProductItemDataTemplate, Application.Current.FindResource("SelectionElectronicProductASIC2ItemTemplate"));

            // AnaTimez zone
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AnaTimeZoneGroupDataTemplate, Application.Current.FindResource("AnaTimeZoneGroupDataTemplate"));
            // The key "AnaTimeZoneItemDataTemplate" carries "Data", unlike the enum name
            // AnaTimeZoneItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AnaTimeZoneItemTemplate, Application.Current.FindResource("AnaTimeZoneItemDataTemplate"));

            // Common OpenFileDialog templates
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.OpenFileDialogFileTemplate, Application.Current.FindResource("OpenFileDialogFileTemplate"));
            // The folder entry is a resource separate from the file entry above, each under a key
            // equal to its enum name.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.OpenFileDialogFolderTemplate, Application.Current.FindResource("OpenFileDialogFolderTemplate"));

            // Certificate sections
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.SelectionCertificateItemTemplate, Application.Current.FindResource("SelectionCertificateItemTemplate"));

            //AuditEvents
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventItemTemplate, Application.Current.FindResource("AuditEventItemTemplate"));
            // The audit entries fall into two kinds: those whose resource matches their own name,
            // and those that reuse a shared resource, marked by the comments below. A reused key
            // gives every such enum value whatever object FindResource returns for that key.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventErrorItemTemplate, Application.Current.FindResource("AuditEventErrorItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataLoginItemTemplate, Application.Current.FindResource("AuditEventDataLoginItemTemplate"));
            // Registered with the shared AuditEventDataOpenSystemItemTemplate resource, not one of
            // its own.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataAddSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // This is the shared key's own entry. Eleven other audit types in this method resolve
            // to the same resource, so editing it changes how all twelve appear.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataOpenSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // The ID-card variant has a resource of its own, so changes to the shared open-system
            // resource do not reach it.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataOpenSystemWithIDCardItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemWithIDCardItemTemplate"));
            // This line and the two after it reuse AuditEventDataOpenSystemItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataOpenSystemTrialItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataDeleteSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataCloseSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // Create and edit user events both reuse AuditEventDataDeleteUserItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataCreateUserItemTemplate, Application.Current.FindResource("AuditEventDataDeleteUserItemTemplate"));
            // The DeleteUser key is used only by these two lines. No enum value of that name is
            // registered in this method.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataEditUserItemTemplate, Application.Current.FindResource("AuditEventDataDeleteUserItemTemplate"));
            // Reuses AuditEventDataOpenSystemItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataChangeUserPasswordItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // Creating an installation, and creating or deleting a token key, each resolve to a
            // resource of their own, unlike the token-key read entry below.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataCreateInstallationItemTemplate, Application.Current.FindResource("AuditEventDataCreateInstallationItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataCreateTokenKeyItemTemplate, Application.Current.FindResource("AuditEventDataCreateTokenKeyItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataDeleteTokenKeyItemTemplate, Application.Current.FindResource("AuditEventDataDeleteTokenKeyItemTemplate"));
            // Token key read and license set, backup and restore all reuse
            // AuditEventDataOpenSystemItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataReadTokenKeyItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataTokenKeyLicenseSetItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataBackupSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataRestoreSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // Besides its own entry, this resource also serves the mobile dump event registered a
            // few lines below.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataBackupFailedItemTemplate, Application.Current.FindResource("AuditEventDataBackupFailedItemTemplate"));
            // Trial system delete and remote dump created reuse
            // AuditEventDataOpenSystemItemTemplate.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataDeleteTrialSystemItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataRemoteDumpCreatedItemTemplate, Application.Current.FindResource("AuditEventDataOpenSystemItemTemplate"));
            // Reuses AuditEventDataBackupFailedItemTemplate, the same resource as the
            // backup-failed event.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventDataMobileDumpCreatedItemTemplate, Application.Current.FindResource("AuditEventDataBackupFailedItemTemplate"));
            // The last three audit entries (rebuild ended, rebuild started, set card version) use
            // keys equal to their enum names.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventRebuildBackupListEndedItemTemplate, Application.Current.FindResource("AuditEventRebuildBackupListEndedItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventRebuildBackupListStartedItemTemplate, Application.Current.FindResource("AuditEventRebuildBackupListStartedItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.AuditEventSetCardVersionItemTemplate, Application.Current.FindResource("AuditEventSetCardVersionItemTemplate"));
          
            // Maintenance template
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.MaintenanceItemTemplate, Application.Current.FindResource("MaintenanceItemTemplate"));

            // Remote PD
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.RemotePDNodeMobilePDItemTemplate, Application.Current.FindResource("RemotePDNodeMobilePDItemTemplate"));
            // Along with the line above, these four entries repeat the Bootloader block's node and
            // item templates for mobile and wall PDs. They have no type, node cell or selection
            // entries.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.RemotePDNodeWallPDItemTemplate, Application.Current.FindResource("RemotePDNodeWallPDItemTemplate"));
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.RemotePDMobilePDItemTemplate, Application.Current.FindResource("RemotePDMobilePDItemTemplate"));
            // Final registration. Once it returns, construction is complete and every
            // DataTemplateType value listed in this method can be looked up.
            DataTemplateCollection.RegisterDataTemplate<Object>(DataTemplateType.RemotePDWallPDItemTemplate, Application.Current.FindResource("RemotePDWallPDItemTemplate"));
        }
    }
}
