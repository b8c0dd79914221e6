/*
 * Builds the context menu option collections for the application's lists, one layout per
 * ContextOptionsCollectionType, and keeps the most recently built or assigned collection as the
 * current one. CreateContextMenuCollection picks a builder by type. Each builder fills a new
 * collection from the customization service, stores it in _ContextOptionCollection and returns it,
 * and the result then goes through ApplyRestrictions with the caller's criteria. Commands and
 * command parameters are set on that stored collection by option type, so they must be set after
 * the matching create call. A language-change subscription made in the constructor refreshes the
 * texts of the stored collection.
 */
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using System;
using Types.Views;
using UIModel.Base;
using CustomExceptions.Services.CustomizationServices.ContextOptions;
using Interfaces.Managers;
using Interfaces.UI.Restrictions;
using MessagesManager.Messages.LanguageSelector;
using System.Windows.Input;

namespace CustomizationServices.ContextOptionsService
{
    public partial class ContextMenuService : ContextOptionService.ContextOptionService, IContextMenuService
    {
        /// <summary>
        /// This is the current collection shared by the command setters and the language refresh.
        /// Each builder overwrites it, and RefreshContextMenuCollection or the property can replace
        /// it. It stays null until one of these runs.
        /// </summary>
        private IContextOptionCollection _ContextOptionCollection;
        private IMessageManager _MessageManager;

        /// <summary>
        /// The base constructor runs first, so ClassFactory is available when SubscribeToMessages
        /// resolves the message manager here, and every instance listens for language changes from
        /// the moment it is built.
        /// </summary>
        public ContextMenuService(IClassFactory classFactory) : base(classFactory)
        {
            SubscribeToMessages();
        }

        /// <summary>
        /// The manager is resolved from the class factory on first access and cached by ??=.
        /// Because the constructor subscribes, this first access happens during construction.
        /// </summary>
        private IMessageManager MessageManager { get => _MessageManager ??= ClassFactory.Managers.MessageManager(); }

        /// <summary>
        /// Setting this property has the same effect as RefreshContextMenuCollection.
        /// </summary>
        public IContextOptionCollection ContextOptionCollection { get => _ContextOptionCollection; set => _ContextOptionCollection = value; }

        /// <summary>
        /// Maps the collection type to its builder and returns the built collection after
        /// ApplyRestrictions has processed it with restrictionCriteria. As a side effect, the
        /// builder stores the collection in _ContextOptionCollection as it is before restrictions
        /// run, replacing whatever menu was current. For example, a FirmwareList request builds
        /// nine entries (five options and four separators) and makes them the current collection.
        /// </summary>
        public IContextOptionCollection CreateContextMenuCollection(ContextOptionsCollectionType collectionType, IUIRestrictionCriteria restrictionCriteria)
        {
            switch (collectionType)
            {
                case ContextOptionsCollectionType.SystemsList:
                    return ApplyRestrictions(AddContextMenuToSystemList(), restrictionCriteria);
                case ContextOptionsCollectionType.UserList:
                    return ApplyRestrictions(AddContextMenuToUserList(), restrictionCriteria);
                case ContextOptionsCollectionType.KeyList:
                    return ApplyRestrictions(AddContextMenuToKeyList(), restrictionCriteria);
                case ContextOptionsCollectionType.CylinderList:
                    return ApplyRestrictions(AddContextMenuToCylinderList(), restrictionCriteria);
                case ContextOptionsCollectionType.DownLoaderList:
                    return ApplyRestrictions(AddContextMenuToDownloaderList(), restrictionCriteria);
                case ContextOptionsCollectionType.BootLoaderList:
                    return ApplyRestrictions(AddContextMenuToBootloaderList(), restrictionCriteria);
                case ContextOptionsCollectionType.CKeyList:
                    return ApplyRestrictions(AddContextMenuToCKeyList(), restrictionCriteria);
                case ContextOptionsCollectionType.PrintingDeviceList:
                    return ApplyRestrictions(AddContextMenuToPDList(), restrictionCriteria);
                case ContextOptionsCollectionType.FirmwareList:
                    return ApplyRestrictions(AddContextMenuToFirmwareList(), restrictionCriteria);
                case ContextOptionsCollectionType.AdminTool_UserList:
                    return ApplyRestrictions(AddContextMenuToAdminToolUserList(), restrictionCriteria);
                case ContextOptionsCollectionType.AdminTool_InstallationList:
                    return ApplyRestrictions(AddContextMenuToAdminToolInstallationList(), restrictionCriteria);
                case ContextOptionsCollectionType.AdminTool_DatabaseUpdateList:
                    return ApplyRestrictions(AddContextMenuToAdminToolDatabaseUpdateList(), restrictionCriteria);
                case ContextOptionsCollectionType.AAKeyList:
                    return ApplyRestrictions(AddContextMenuToAAKeyList(), restrictionCriteria);
                case ContextOptionsCollectionType.ElectronicProductLibrary:
                    return ApplyRestrictions(AddContextMenuToElectronicProductList(), restrictionCriteria);
                case ContextOptionsCollectionType.RemotePDList:
                    return ApplyRestrictions(AddContextMenuToRemotePDList(), restrictionCriteria);
                // Any enum value without a case here ends in
                // ContextOptionCollectionNotSupportedException instead of an empty menu, so adding
                // a type needs both a case and a builder.
                default:
                    throw new ContextOptionCollectionNotSupportedException(collectionType);
            }
        }

        /// <summary>
        /// Passes cmdParams to the option of the given type in the current collection. It acts on
        /// whichever collection was built or assigned last, so call it after the matching
        /// CreateContextMenuCollection.
        /// </summary>
        public void SetContextMenuOptionCommandParameter(ContextOptionType contextOptionType, object cmdParams)
        {
            _ContextOptionCollection.SetContextOptionsCommandParameter(contextOptionType, cmdParams);
        }

        /// <summary>
        /// Follows the same targeting rule as the parameter setter: the command lands on the
        /// collection that was built or assigned last.
        /// </summary>
        public void SetContextMenuOptionCommand(ContextOptionType contextOptionType, ICommand cmd)
        {
            _ContextOptionCollection.SetContextOptionsCommand(contextOptionType, cmd);
        }

        /// <summary>
        /// Refreshes the option texts of the current collection through the base class overload.
        /// The language-change handler also reaches this method.
        /// </summary>
        public void RefreshLanguage()
        {
            RefreshLanguage(this.ContextOptionCollection);
        }

        /// <summary>
        /// Makes an externally held collection current, so later command setters and language
        /// refreshes act on it instead of the last built one.
        /// </summary>
        public void RefreshContextMenuCollection(IContextOptionCollection contextMenuCollection)
        {
            this.ContextOptionCollection = contextMenuCollection;
        }

        /// <summary>
        /// The system list menu has activate and close, then three single options each preceded by
        /// a separator, for eight entries in total.
        /// </summary>
        private IContextOptionCollection AddContextMenuToSystemList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.SystemsList;
            coll.Add(NewContextOption(ContextOptionType.SetAsActive));
            coll.Add(NewContextOption(ContextOptionType.CloseSystem));
            // Each separator is a new option instance of type Separator, and SetIsSeparator hands
            // the option back so it can be added inline.
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ShowCylinders));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ShowContainedUsers));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ShowPrintingDevices));

            // Storing the collection before returning makes it the one the command setters target.
            // The same step ends every builder.
            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The user list menu is a New option followed by a trailing separator.
        /// </summary>
        private IContextOptionCollection AddContextMenuToUserList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.UserList;
            coll.Add(NewContextOption(ContextOptionType.New));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));

            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The downloader list menu has five provisioning and licence options with a separator
        /// between each neighbouring pair, for nine entries.
        /// </summary>
        private IContextOptionCollection AddContextMenuToDownloaderList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.DownLoaderList;
            coll.Add(NewContextOption(ContextOptionType.DownloaderProvisionExternally));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DownloaderProvision));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.GetLicences));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DownloaderPortalProvision));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.DownloaderRemotePortalProvision));

            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The bootloader list menu has assign, disable, enable and unassign, each preceded by a
        /// separator, so it opens with a separator and holds eight entries.
        /// </summary>
        private IContextOptionCollection AddContextMenuToBootloaderList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.BootLoaderList;
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Assign));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Disable));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Enable));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Unassign));

            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The firmware list menu runs from criteria-based assignment to arming, with separators
        /// between the five options.
        /// </summary>
        private IContextOptionCollection AddContextMenuToFirmwareList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.FirmwareList;
            coll.Add(NewContextOption(ContextOptionType.AssignBasedOnCriteria));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ApplyToAllEqualFirmwareTypeVersions));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ApplyFirmware));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ReadFirmware));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.SetArmed));

            _ContextOptionCollection = coll;

            return coll;
        }


        /// <summary>
        /// The CKey list menu has separator-led insert and revoke, then a clone option that carries
        /// a three-item submenu.
        /// </summary>
        private IContextOptionCollection AddContextMenuToCKeyList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.CKeyList;
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Insert));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Revoke));

            // The clone option is built first so each sub-option can point back to it through
            // SetParent before the parent is added to the collection.
            IContextOption itemCloneKeyFromUser = NewContextOption(ContextOptionType.CloneKeyFromUser);
            itemCloneKeyFromUser.SubItems.Add(NewContextOption(ContextOptionType.CloneKeyFromUser_ApplyToAllEquipment).SetParent(itemCloneKeyFromUser));
            itemCloneKeyFromUser.SubItems.Add(NewContextOption(ContextOptionType.CloneKeyFromUser_ApplyInCylinder).SetParent(itemCloneKeyFromUser));
            itemCloneKeyFromUser.SubItems.Add(NewContextOption(ContextOptionType.CloneKeyFromUser_ApplyDownloader).SetParent(itemCloneKeyFromUser));
            coll.Add(itemCloneKeyFromUser);

            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// Only the collection type is set for the remote printing device list, so this menu holds
        /// no options while still becoming the current collection.
        /// </summary>
        private IContextOptionCollection AddContextMenuToRemotePDList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.RemotePDList;

            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The subscription is registered once per instance, from the constructor.
        /// </summary>
        private void SubscribeToMessages()
        {
            MessageManager.Subscribe<CurrentLanguageHasChangedMessage>(OnCurrentLanguageChanged);
        }

        /// <summary>
        /// The handler ignores the message content, and any language change triggers a refresh of
        /// the current collection.
        /// </summary>
        private void OnCurrentLanguageChanged(CurrentLanguageHasChangedMessage msg)
        {
            RefreshLanguage();
        }

        /// <summary>
        /// The admin tool user list menu has New, a separator, a CSV import entry with three
        /// sub-options, another separator, and CSV export.
        /// </summary>
        private IContextOptionCollection AddContextMenuToAdminToolUserList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminTool_UserList;
            coll.Add(NewContextOption(ContextOptionType.New));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));

            // Sub-options go into the parent's SubItems rather than the collection, so the top
            // level holds a single entry for the import.
            IContextOption itemImportCSV = NewContextOption(ContextOptionType.ImportFromCSV);
            itemImportCSV.SubItems.Add(NewContextOption(ContextOptionType.ImportFromCSV_CreateUpdate));
            itemImportCSV.SubItems.Add(NewContextOption(ContextOptionType.ImportFromCSV_Create));
            itemImportCSV.SubItems.Add(NewContextOption(ContextOptionType.ImportFromCSV_Update));
            coll.Add(itemImportCSV);

            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ExportToCSV));


            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The installation list menu has export and detail, split by one separator.
        /// </summary>
        private IContextOptionCollection AddContextMenuToAdminToolInstallationList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminTool_InstallationList;
            coll.Add(NewContextOption(ContextOptionType.Export));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.Detail));


            _ContextOptionCollection = coll;

            return coll;
        }
        /// <summary>
        /// The database update list menu is the import option followed by a trailing separator.
        /// </summary>
        private IContextOptionCollection AddContextMenuToAdminToolDatabaseUpdateList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.AdminTool_DatabaseUpdateList;
            coll.Add(NewContextOption(ContextOptionType.ImportFromDataBaseUpdate));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));


            _ContextOptionCollection = coll;

            return coll;
        }

        /// <summary>
        /// The AA key list menu has upload and release options, a separator, then read and download
        /// from card.
        /// </summary>
        private IContextOptionCollection AddContextMenuToAAKeyList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.AAKeyList;
            coll.Add(NewContextOption(ContextOptionType.AAUploadToCard));
            coll.Add(NewContextOption(ContextOptionType.AAReleaseToEmployee));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.AAReadFromCard));
            coll.Add(NewContextOption(ContextOptionType.AADownloadFromCard));

            _ContextOptionCollection = coll;

            return coll;
        }
        /// <summary>
        /// The electronic product library menu has seven options with five separators between them,
        /// and export and import sit adjacent at the end, for twelve entries.
        /// </summary>
        private IContextOptionCollection AddContextMenuToElectronicProductList()
        {
            IContextOptionCollection coll = ClassFactory.Services.Customization.GenerateContextOptionCollection();

            coll.ContextOptionsCollectionType = ContextOptionsCollectionType.ElectronicProductLibrary;
            coll.Add(NewContextOption(ContextOptionType.GetCategories));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.GetProduct));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ApplyProductConfig));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ViewProduct));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.RestoreCHIppedElectronicProduct));
            coll.Add(NewContextOption(ContextOptionType.Separator).SetIsSeparator(true));
            coll.Add(NewContextOption(ContextOptionType.ExportElectronicProducst));
            coll.Add(NewContextOption(ContextOptionType.ImportElectronicProducts));

            _ContextOptionCollection = coll;

            return coll;
        }
    }
}
