/*
 * Turns context option and category enum values into display text for the views.
 * ContextOptionToString maps each listed ContextOptionType to a label, mostly from
 * StringGroup_ContextOptions but some from the key list, cylinder list, audit event and other
 * string groups, and several options share one label. CategoryContextOptionToString does the same
 * for the category values, except that Application reads the program name through the IoC
 * container at call time. Neither method keeps state between calls. Both return an empty string
 * for Empty and throw their own exception type for any value without a case.
 */
using System;
using Types.Views;
using static Strings.StringHelper.StringGroups;
using CustomExceptions.Services.CustomizationServices.ContextOptions;
using IoCContainer;
using Interfaces.Services.ApplicationContext;

namespace Conversions.Services.Customization
{
    /// <summary>
    /// Provides static methods to convert ContextOptionTypes and CategoryContextOptionsTypes to strings.
    /// </summary>
    public static class ContextOptionConversions
    {
        #region Methods

        /// <summary>
        /// Converts the ContextOptionType to string.
        /// </summary>
        /// <param name="contextOptionType">The ContextOptionType to be converted.</param>
        /// <returns>String representation</returns>
        public static string ContextOptionToString(ContextOptionType contextOptionType)
        {
            // Only the listed values have a text; any other value, including one newly added to
            // ContextOptionType, reaches the default and throws, so every new option needs its own
            // case here.
            switch (contextOptionType)
            {
                // General
                case ContextOptionType.Empty: return "";
                // Each text comes from the StringGroup_ContextOptions properties, so labels follow
                // whatever translation those properties supply.
                case ContextOptionType.CloseProgram: return StringGroup_ContextOptions.CloseProgram;
                // OpenSystem and its two variants each have their own label, so opening from a
                // magnetic card or by order id shows text distinct from the plain open option.
                case ContextOptionType.OpenSystem: return StringGroup_ContextOptions.OpenSystem;
                case ContextOptionType.OpenSystemFromMagneticCard: return StringGroup_ContextOptions.OpenSystemFromMagneticCard;
                case ContextOptionType.OpenSystemByOrderId: return StringGroup_ContextOptions.OpenSystemByOrderId;
                // Create
                case ContextOptionType.Create  : return StringGroup_ContextOptions.CreateKey;
                // Create and CreateKey both return the CreateKey label, so the generic Create
                // option reads exactly like the key-specific one.
                case ContextOptionType.CreateKey : return StringGroup_ContextOptions.CreateKey;
                // The electronic key, cylinder and key group create options each read a label of
                // their own.
                case ContextOptionType.CreateElectronicKey : return StringGroup_ContextOptions.CreateElectronicKey;
                case ContextOptionType.CreateCylinder : return StringGroup_ContextOptions.CreateCylinder;
                case ContextOptionType.CreateKeyGroup : return StringGroup_ContextOptions.CreateKeyGroup;
                // The group option reuses the CreateElectronicKey label rather than a
                // group-specific one, so it reads the same as creating a single electronic key.
                case ContextOptionType.CreateElectronicKeyGroup : return StringGroup_ContextOptions.CreateElectronicKey;
                // Delete
                case ContextOptionType.DeleteAssigmend : return StringGroup_ContextOptions.Delete;
                // DeleteCylinder and DeleteKeyGroup return the same plain Delete label as
                // DeleteAssigmend above, so the text alone does not say what will be deleted;
                // other delete options further down, such as DeleteCKey or DeleteSystem, have
                // their own labels.
                case ContextOptionType.DeleteCylinder : return StringGroup_ContextOptions.Delete;
                case ContextOptionType.DeleteKeyGroup : return StringGroup_ContextOptions.Delete;
                // About
                case ContextOptionType.About: return StringGroup_ContextOptions.About;
                // Lists
                case ContextOptionType.CategoryHome: return StringGroup_ContextOptions.CategoryHome;
                case ContextOptionType.SystemList: return StringGroup_ContextOptions.SystemList;
                case ContextOptionType.KeyList : return StringGroup_ContextOptions.KeyList;
                case ContextOptionType.CylinderList : return StringGroup_ContextOptions.CylinderList;
                // UserList is also returned for AdminToolShowUserList further down, so changing
                // this text renames both options.
                case ContextOptionType.UserList : return StringGroup_ContextOptions.UserList;
                // Active and inactive system information share one label, while the full view uses
                // the plain System label instead.
                case ContextOptionType.ShowSystemInformation  : return StringGroup_ContextOptions.SystemInformation;
                case ContextOptionType.ShowInactiveSystemInformation : return StringGroup_ContextOptions.SystemInformation;
                case ContextOptionType.ShowFullSystemInformation : return StringGroup_ContextOptions.System;
                case ContextOptionType.ShowAuthenticatedUserCard : return StringGroup_ContextOptions.ShowAuthenticatedUserCard;
                // These three texts come from the key and cylinder list groups, not from
                // StringGroup_ContextOptions, so renaming them there changes the list titles as
                // well.
                case ContextOptionType.LostAndFoundKeys : return StringGroup_KeyList.Lostkeys;
                case ContextOptionType.BrokenKeys : return StringGroup_KeyList.BrokenKeys;
                case ContextOptionType.BrokenCylinders : return StringGroup_CylinderList.BrokenCylinders;
                // Close System
                case ContextOptionType.CloseSystem : return StringGroup_ContextOptions.CloseSystem;
                // BackupRestore
                case ContextOptionType.BackupRestore : return StringGroup_ContextOptions.BackupRestore;
                // BackupRestore is the grouping option, while backing up and restoring a lock
                // system each get a separate label.
                case ContextOptionType.BackupLockSystem : return StringGroup_ContextOptions.BackupLockSystem;
                case ContextOptionType.RestoreLockSystem : return StringGroup_ContextOptions.RestoreLockSystem;
                // CreateDeleteSystem
                case ContextOptionType.CreateSystem : return StringGroup_ContextOptions.CreateSystem;
                case ContextOptionType.DeleteSystem : return StringGroup_ContextOptions.DeleteSystem;
                case ContextOptionType.AssignResellerToSystem : return StringGroup_ContextOptions.AssignResellerToSystem;
                // Downloader
                case ContextOptionType.ShowPINPUKListReport : return StringGroup_ContextOptions.ShowPINPUKListReport;
                // Alongside ShowPINPUKListReport above, the downloader list, create and delete
                // options each map to a distinct label.
                case ContextOptionType.ShowDownloadersList : return StringGroup_ContextOptions.ShowDownloadersList;
                case ContextOptionType.CreateDownloader : return StringGroup_ContextOptions.CreateDownloader;
                case ContextOptionType.DeleteDownloader : return StringGroup_ContextOptions.DeleteDownloader;
                
                // Each of the four CreateCKey variants (master, normal, replacement, submaster)
                // has text distinct from the plain CreateCKey label.
                case ContextOptionType.CKeyList: return StringGroup_ContextOptions.CKeyList;
                case ContextOptionType.ShowRemotePD: return StringGroup_ContextOptions.ShowRemotePD;
                // ShowPDList takes its text from StringGroup_FCodes.ProgrammingDevice, so it
                // changes with that group rather than with the context option strings.
                case ContextOptionType.ShowPDList: return StringGroup_FCodes.ProgrammingDevice;
                case ContextOptionType.CreateCKey: return StringGroup_ContextOptions.CreateCKey;
                case ContextOptionType.CreateCKeyMaster: return StringGroup_ContextOptions.CreateCKeyMaster;
                case ContextOptionType.CreateCKeyNormal: return StringGroup_ContextOptions.CreateCKeyNormal;
                case ContextOptionType.CreateCKeyReplacement: return StringGroup_ContextOptions.CreateCKeyReplacement;
                case ContextOptionType.CreateCKeySubMaster: return StringGroup_ContextOptions.CreateCKeySubMaster;
                case ContextOptionType.DeleteCKey: return StringGroup_ContextOptions.DeleteCKey;
                // Bootloader
                case ContextOptionType.ShowBootloadersList : return StringGroup_ContextOptions.ShowBootloadersList;
                // Bootloader listing and deletion are mapped here, but creating a bootloader is
                // mapped under Firmware through Firmware_CreateBootloader.
                case ContextOptionType.DeleteBootloader : return StringGroup_ContextOptions.DeleteBootloader;
                // General
                case ContextOptionType.ShowProgrammingDeviceSetup : return StringGroup_ContextOptions.ShowProgrammingDeviceSetup;
                // ShowComputerSettings and the ComputerSettings option further down read two
                // different properties, ShowComputerSettings and ComputerSettings, so their labels
                // can differ.
                case ContextOptionType.ShowComputerSettings : return StringGroup_ContextOptions.ShowComputerSettings;
                // Firmware
                case ContextOptionType.Firmware_ShowFirmwareList: return StringGroup_ContextOptions.FirmwareList;
                // Firmware_CreateBootloader returns the CreateBootloader label; creating and
                // deleting firmware are mapped further down under a second Firmware heading.
                case ContextOptionType.Firmware_CreateBootloader : return StringGroup_ContextOptions.CreateBootloader;
                // AdminTool
                case ContextOptionType.AdminToolShowInstallationList: return StringGroup_ContextOptions.AdminToolShowInstallationList;
                // The admin tool user list shows the same UserList label as the UserList option
                // above.
                case ContextOptionType.AdminToolShowUserList: return StringGroup_ContextOptions.UserList;
                case ContextOptionType.AdminToolCreateInstallation: return StringGroup_ContextOptions.CreateInstallation;
                case ContextOptionType.AdminToolCreateNormalUser: return StringGroup_ContextOptions.CreateNormalUserAdminTool;
                case ContextOptionType.AdminToolCreateAdminUser: return StringGroup_ContextOptions.CreateAdminUserAdminTool;
                // Electronics_ShowElectronicProductCategory is labelled with the products list
                // text, while Electronics_Category further down uses the products category text.
                case ContextOptionType.Electronics_ShowElectronicProductCategory: return StringGroup_ContextOptions.ElectronicProductsList;
                // The mapping category and the audit event option take the title of their list
                // views, so the option and the view heading stay in step.
                case ContextOptionType.Electronic_ShowMappingCategory: return StringGroup_ElectronicProductsMapping.ListTitle;
                case ContextOptionType.AdminToolShowAAKeyList : return StringGroup_ContextOptions.AdminToolShowAAKeyList;
                case ContextOptionType.AdminToolCreateAAKey : return StringGroup_ContextOptions.AdminToolCreateAAKey;
                // CreateRKey pairs with DeleteRKey further down; each has a label of its own.
                case ContextOptionType.CreateRKey: return StringGroup_ContextOptions.CreateRKey;
                // Firmware
                case ContextOptionType.Firmware_CreateFirmware : return StringGroup_ContextOptions.CreateFirmware;
                case ContextOptionType.Firmware_DeleteFirmware : return StringGroup_ContextOptions.DeleteFirmware;
                // Cloning takes its label from StringGroup_ElectronicProductList, while the
                // neighbouring create, delete and enable/disable options read
                // StringGroup_ContextOptions.
                case ContextOptionType.Electronics_CloneElectronicProduct: return StringGroup_ElectronicProductList.CloneElectronicProduct;
                case ContextOptionType.Electronics_CreateElectronicProduct : return StringGroup_ContextOptions.CreateElectronicProduct;
                case ContextOptionType.Electronics_DeleteElectronicProduct : return StringGroup_ContextOptions.DeleteElectronicProduct;
                case ContextOptionType.Electronics_EnableAndDisableElectronicProducts : return StringGroup_ContextOptions.EnableDisableElectronicProducts;
                case ContextOptionType.Electronics_ShowDCSSettings: return StringGroup_ContextOptions.ShowDCSSettings;
                // The automatic backup category option shows the ShowAutomaticBackupSettings text
                // rather than a category label.
                case ContextOptionType.Electronics_ShowAutomaticBackupCategory : return StringGroup_ContextOptions.ShowAutomaticBackupSettings;
                case ContextOptionType.UploadSystemToDCS: return StringGroup_ContextOptions.UploadSystemToDCS;
                case ContextOptionType.Electronics_PreSelectedElectronicProductsCard : return StringGroup_ContextOptions.PreSelectedElectronicProductsCard;
                case ContextOptionType.Electronics_PreSelectedFirmwareDownloaderCard  : return StringGroup_ContextOptions.PreSelectedFirmwareDownloaderCard;
                // The programmer PIN option is labelled with the AA key PIN text.
                case ContextOptionType.ElectronicsChangeProgrammerPin: return StringGroup_ContextOptions.ChangeAAKeyPin;
                case ContextOptionType.ProgramAAKey: return StringGroup_ContextOptions.ProgramAAKey;
                case ContextOptionType.ElectronicInformation: return StringGroup_ContextOptions.ElectronicInformation;
                case ContextOptionType.ElectronicIdentify: return StringGroup_ContextOptions.IdentifyElement;
                // AAPINPUKList maps to ShowAAKeyPINPUK; together with ShowPINPUKListReport and
                // ShowCKeyPinPUKListReport there are three separate PIN/PUK labels.
                case ContextOptionType.AAPINPUKList: return StringGroup_ContextOptions.ShowAAKeyPINPUK;
                // Program Key/Cyl
                case ContextOptionType.ProgramCKey : return StringGroup_ContextOptions.ProgramCKey;
                case ContextOptionType.ProgramCLIQGoKey : return StringGroup_ContextOptions.ProgramCLIQGoKey;
                case ContextOptionType.ProgramCLIQGoCylinder : return StringGroup_ContextOptions.ProgramCLIQGoCylinder;
                case ContextOptionType.ShowSystemCYMENEXGenerator: return StringGroup_ContextOptions.ShowSystemCYMENEXGeneratorCard;
                // Category
                case ContextOptionType.Administration_Category: return StringGroup_ContextOptions.AdministrationCategory;
                // Electronics_Category shares its label with
                // CategoryContextOptionsType.ElectronicProducts in CategoryContextOptionToString,
                // so the option and the category read the same.
                case ContextOptionType.Electronics_Category: return StringGroup_ContextOptions.ElectronicProductsCategory;
                case ContextOptionType.WipeCenter: return StringGroup_ContextOptions.WipeCenter;
                case ContextOptionType.MarkingInformation: return StringGroup_ContextOptions.MarkingInformation;
                case ContextOptionType.DeleteAAKey: return StringGroup_ContextOptions.DeleteAAKey;
                case ContextOptionType.DeleteRKey: return StringGroup_ContextOptions.DeleteRKey;
                // PrintInformation shows the reseller-information label.
                case ContextOptionType.PrintInformation: return StringGroup_ContextOptions.PrintResellerInformation;
                case ContextOptionType.GeneratePINCodesSheet: return StringGroup_ContextOptions.GeneratePINCodesSheet;
                // EmailAndSMTPConfiguration shows only the EmailConfiguration label.
                case ContextOptionType.EmailAndSMTPConfiguration: return StringGroup_ContextOptions.EmailConfiguration;
                case ContextOptionType.ShowCKeyPinPUKListReport: return StringGroup_ContextOptions.ShowCKeyPINPUKListReport;
                case ContextOptionType.ShowLockChart: return StringGroup_ContextOptions.ShowLockChart;
                case ContextOptionType.FlipSystemAccessesLockChart: return StringGroup_ContextOptions.FlipSystemAccessesLockChart;
                case ContextOptionType.RevokeSession: return StringGroup_ContextOptions.RevokeSession;
                case ContextOptionType.ComputerSettings : return StringGroup_ContextOptions.ComputerSettings;
                // System elements
                case ContextOptionType.ExpandElements: return StringGroup_ContextOptions.ExpandElements;
                case ContextOptionType.Electronic_ShowAuditEventCategory: return StringGroup_AuditEvent.Title;
                case ContextOptionType.Electronic_CreateRemotePD: return StringGroup_ContextOptions.CreateRemotePD;
                case ContextOptionType.Electronic_DeleteRemotePD: return StringGroup_ContextOptions.DeleteRemotePD;
                //import and export
                case ContextOptionType.ImportElectronicProducts: return StringGroup_ContextOptions.ImportElectronicProducts;                
                // Import and export map to the matching ImportElectronicProducts and
                // ExportElectronicProducts labels.
                case ContextOptionType.ExportElectronicProducst: return StringGroup_ContextOptions.ExportElectronicProducts;
                case ContextOptionType.SearchMarkings: return StringGroup_ContextOptions.SearchMarkings;
                case ContextOptionType.ExportSIQFile : return StringGroup_ContextOptions.ExportSIQFile;
                case ContextOptionType.ReprogramElement : return StringGroup_ContextOptions.ReprogramElement;
                case ContextOptionType.Electronics_SearchCustomer : return StringGroup_ContextOptions.SearchCustomer;
                // Default:
                default:
                    // Values with no case, including unlisted enum values, throw instead of
                    // returning an empty label.
                    throw new ContextOptionNotTranslatableToStringException(contextOptionType);
            }
        }

        /// <summary>
        /// Converts the CategoryContextOptionType to string.
        /// </summary>
        /// <param name="categoryContextOption">The ContextOptionType to be converted.</param>
        /// <returns>String representation</returns>
        public static string CategoryContextOptionToString(CategoryContextOptionsType categoryContextOption)
        {
            // Empty gives an empty label; Application gives the program name; other categories use
            // fixed string groups.
            switch (categoryContextOption)
            {
                // Empty returns an empty string rather than throwing, matching
                // ContextOptionType.Empty in ContextOptionToString.
                case CategoryContextOptionsType.Empty: return "";
                // The program name is read from the application context service on each call, so
                // the IoC container must already be able to resolve the class factory; this case
                // fails if it is called before that.
                case CategoryContextOptionsType.Application: return IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ServiceManager().GetService<IApplicationContextService>().General.ProgramName;
                // ElectronicProducts uses the same category label as the Electronics_Category
                // context option.
                case CategoryContextOptionsType.ElectronicProducts: return StringGroup_ContextOptions.ElectronicProductsCategory;
                // AdministrationCategory reads AdminOptionsCategory, a different property from the
                // AdministrationCategory label used by the Administration_Category context option,
                // so the two can show different text.
                case CategoryContextOptionsType.AdministrationCategory: return StringGroup_ContextOptions.AdminOptionsCategory;
                case CategoryContextOptionsType.OptionsCategory: return StringGroup_ContextOptions.Options;
                // Special cases: No context options instantiated with this enums! (just to be complete)
                case CategoryContextOptionsType.LanguageSubCategory:
                // LanguageSubCategory falls through its empty case label into this default, so it
                // throws the same exception as any unlisted category value.
                default: 
                    throw new CategoryContextOptionNotTranslatableToStringException(categoryContextOption);
            }
        }

        #endregion
    }
}
