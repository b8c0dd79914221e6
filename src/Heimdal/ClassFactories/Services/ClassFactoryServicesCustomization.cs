/*
 * Builds the customization objects the UI needs: restriction criteria that say which filters apply
 * to a menu, button or tile collection, plus context options, menu and style collections, and
 * setup-option objects. Every method resolves its object from the IoC container on each call. The
 * two criteria methods also set flags on the resolved object before returning it. The class keeps
 * no state and its constructor does nothing. The collection method chooses flags with a switch
 * over ContextOptionsCollectionType and throws for any value it does not list, while the
 * main-tiles method turns every restriction on. Two context methods pass their argument to the
 * container by constructor parameter name.
 */
using CustomExceptions.Services.CustomizationServices.ContextOptions;

using IoCContainer;

using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Services;
using Interfaces.Services.UI;
using Interfaces.UI.Restrictions;
using Interfaces.UI.ContextOptions;
using Interfaces.Services.Functionality;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Actions;

using Types.Views;
using Types.Entities.Systems;
using Types.Entities.Users;
using Types.General;

namespace Heimdal.ClassFactories.Services
{
    /// <summary>
    /// Factory for the customization services: restriction criteria, context options, menu
    /// collections, styles and setup-option objects, each resolved from the IoC container.
    /// </summary>
    public class ClassFactoryServicesCustomization : IClassFactoryServicesCustomization
    {

        /// <summary>
        /// Takes no dependencies because every method looks up what it needs in the IoC container
        /// at call time.
        /// </summary>
        public ClassFactoryServicesCustomization()
        {

        }

        /// <summary>
        /// Maps a menu or button collection to the restriction filters applied to its items. Every
        /// collection handled here gets a freshly resolved criteria object. An unlisted collection
        /// throws rather than falling back to a default, so a new ContextOptionsCollectionType
        /// value must be given a case here before it can be shown.
        /// </summary>
        public IUIRestrictionCriteria GenerateUIRestrictionCriteriaFromContextOptionsCollection(ContextOptionsCollectionType collection, InstallationType installationType, UserType userType, SystemType systemType)
        {
            
            // Resolved per call, so the switch below configures only this caller's criteria. Flags
            // a case does not set keep whatever the resolved object starts with.
            IUIRestrictionCriteria UIRestrictionCriteria = IoC.Resolve<IUIRestrictionCriteria>();

            // Example: NormalUserLoggedIn with a given installation, user and system type sets all
            // five Apply flags true and copies all three types. The same call with
            // FastButtonsCollection sets ApplySystemTypeRestriction false and leaves SystemType as
            // resolved. Each block ends in break, so exactly one block runs per call.
            switch (collection)
            {
                // Fast buttons filter by installation type, user type, custom rules and user
                // rights, but not by system type, so the same buttons appear for every system.
                case ContextOptionsCollectionType.FastButtonsCollection:
                    {
                        // Each type value is copied right after its flag is set, the same pairing
                        // used in every restricted case below.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        // Set false explicitly rather than left to the resolved default, so these
                        // buttons ignore the open system whatever the criteria object starts with.
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                // Admin and super users see the top menu independent of the open system; system
                // type is not applied and SystemType is left unset.
                case ContextOptionsCollectionType.TopMenuCollection_AdminUserLoggedIn:
                    {
                        // Same values as the fast buttons. The admin and super-user top menus
                        // differ from the fast buttons only by which collection the caller names.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                // Customer and normal users are the only logged-in top menus that also filter by
                // system type, so their menu changes with the system that is open.
                case ContextOptionsCollectionType.TopMenuCollection_CustomerUserLoggedIn:
                    {
                        // Matches the normal-user case line for line. Both add SystemType, which
                        // the admin and super-user cases leave untouched.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = true;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_NormalUserLoggedIn:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = true;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                // Identical to the admin case, so these two top menus filter the same way for a
                // given installation and user type.
                case ContextOptionsCollectionType.TopMenuCollection_SuperUserLoggedIn:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }


                // From here the cases still copy SystemType but leave ApplySystemTypeRestriction
                // false, so the stored value has no filtering effect unless the flag is turned on.
                case ContextOptionsCollectionType.TopMenuCollection_Downloader:
                    {
                        // This case and the next five set the same values: the Downloader,
                        // SingleDownloader, Bootloader and Firmware top menus and the downloader
                        // and bootloader list top menus. A change meant for all of them has to be
                        // made in each case.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_SingleDownloader:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_Bootloader:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_Firmware:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_DownloaderListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_BootloaderListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }
                // Firmware list top menu turns off every restriction, so all of its items are
                // shown to every user and installation. It still stores SystemType, which has no
                // effect while the flag is false.
                case ContextOptionsCollectionType.TopMenuCollection_FirmwareListTopMenu:
                    {
                        // InstallationType and UserType are not assigned here, so they keep
                        // whatever values the resolved object was created with.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = false;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = false;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = false;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = false;
                        break;
                    }

                // Key, group and print-group list top menus apply no restriction at all, and
                // neither installation, user nor system type is copied onto the criteria. The key
                // lists, the C key list and the lock chart ask for theirs under their list's name,
                // the key groups panel under its section's.
                case ContextOptionsCollectionType.TopMenuCollection_KeyListTopMenu:
                // Stacked case labels share the block below, so these four collections always get
                // identical criteria.
                case ContextOptionsCollectionType.KeyList:
                case ContextOptionsCollectionType.CollectionCKey:
                case ContextOptionsCollectionType.LockchartSimple:
                    {
                        // Every flag is set false explicitly, so no filter applies regardless of
                        // the resolved defaults.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = false;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = false;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = false;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = false;
                        break;
                    }

                // Same all-false flags as the key-list block, reached by the group list top menu
                // and the key groups section.
                case ContextOptionsCollectionType.TopMenuCollection_GroupListTopMenu:
                case ContextOptionsCollectionType.SystemCardGroupSectionKey:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = false;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = false;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = false;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = false;
                        break;
                    }

                // Print groups get the same all-off criteria in a case of their own.
                case ContextOptionsCollectionType.TopMenuCollection_PrintGroupListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = false;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = false;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.ApplyCustomRestrictions = false;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = false;
                        break;
                    }

                // User list top menus filter by installation, user type, custom rules and rights,
                // but not by system type.
                case ContextOptionsCollectionType.TopMenuCollection_AdminUserListTopMenu:
                    {
                        // The four user-list top menus set identical values. They match the
                        // downloader group: restricted by installation, user type, custom rules
                        // and rights, with SystemType stored but not applied.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_CustomerUserListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_NormalUserListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                case ContextOptionsCollectionType.TopMenuCollection_SuperUserListTopMenu:
                    {
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                // The firmware list context menu is restricted even though its top menu above is
                // not, so item visibility there depends on user type and rights.
                case ContextOptionsCollectionType.ContextMenuCollection_FirmwareList:
                    {
                        // Turning flags on here restricts only this context menu; the firmware
                        // list top menu keeps its own all-off case.
                        UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
                        UIRestrictionCriteria.InstallationType = installationType;
                        UIRestrictionCriteria.ApplyUserTypeRestriction = true;
                        UIRestrictionCriteria.UserType = userType;
                        UIRestrictionCriteria.ApplySystemTypeRestriction = false;
                        UIRestrictionCriteria.SystemType = systemType;
                        UIRestrictionCriteria.ApplyCustomRestrictions = true;
                        UIRestrictionCriteria.ApplyUserRightRestrictions = true;
                        break;
                    }

                // Reached for any collection value without a case, including values added to the
                // enum later.
                default:
                    {
                        // The exception receives the collection value that had no case, and no
                        // criteria object is returned.
                        throw new ContextOptionRestrictionCriteriaFromCollectionNotDefinedException(collection);
                    }
            }

            // This is the object resolved at the top, changed in place by whichever case matched.
            return UIRestrictionCriteria;

        }

        /// <summary>
        /// Main tiles apply all five restriction kinds, including system type, so the tile set
        /// depends on installation, user, open system, custom rules and rights together.
        /// </summary>
        public IUIRestrictionCriteria GenerateUIRestrictionCriteriaFromMainTilesCollection(InstallationType installationType, UserType userType, SystemType systemType)
        {

            // Resolved per call just like the collection method, but with no switch and no default
            // branch. The tile criteria differ between callers only by the three type values
            // passed in.
            IUIRestrictionCriteria UIRestrictionCriteria = IoC.Resolve<IUIRestrictionCriteria>();

            UIRestrictionCriteria.ApplyInstallationTypeRestriction = true;
            UIRestrictionCriteria.InstallationType = installationType;
            UIRestrictionCriteria.ApplyUserTypeRestriction = true;
            UIRestrictionCriteria.UserType = userType;
            UIRestrictionCriteria.ApplyCustomRestrictions = true;
            UIRestrictionCriteria.ApplyUserRightRestrictions = true;
            // With all five flags true, this matches the logged-in customer and normal-user top
            // menus, which apply the same five filters.
            UIRestrictionCriteria.ApplySystemTypeRestriction = true;
            UIRestrictionCriteria.SystemType = systemType;

            return UIRestrictionCriteria;
        }

        public IContextOption GenerateContextOption(IClassFactory classFactory)
        {
            // The factory is passed by the constructor parameter name "classFactory"; renaming
            // that parameter in the implementation breaks this resolution.
            IContextOption ContextOption = IoC.Resolve<IContextOption>(new IoCParameterData("classFactory", classFactory));
            return ContextOption;
        }

        /// <summary>
        /// classFactory is not passed on; the command is resolved without parameters.
        /// </summary>
        public IContextOptionCommand GenerateContextOptionCommand(IClassFactory classFactory)
        {
            IContextOptionCommand ContextOptionCommand = IoC.Resolve<IContextOptionCommand>();

            return ContextOptionCommand;
        }

        public IContextOptionCollection GenerateContextOptionCollection(IContextOption parent)
        {
            // Passed by the parameter name "parent", which must match the implementation's
            // constructor.
            IContextOptionCollection ContextOptionCollection = IoC.Resolve<IContextOptionCollection>(new IoCParameterData("parent", parent));

            return ContextOptionCollection;
        }

        public IContextMenuCollection GenerateContextMenuCollection()
        {
            // The context menu, top menu and fast-button collections are resolved without
            // arguments. Unlike GenerateContextOptionCollection, nothing here ties them to a
            // parent option.
            IContextMenuCollection ContextMenuCollection = IoC.Resolve<IContextMenuCollection>();

            return ContextMenuCollection;
        }

        public ITopMenuCollection GenerateTopMenuCollection()
        {
            ITopMenuCollection TopMenuCollection = IoC.Resolve<ITopMenuCollection>();

            return TopMenuCollection;
        }

        public IFastButtonsCollection GenerateFastButtonsCollection()
        {
            IFastButtonsCollection FastButtonsCollection = IoC.Resolve<IFastButtonsCollection>();

            return FastButtonsCollection;
        }

        public IDataTemplateCollection GenerateDataTemplateCollection()
        {
            IDataTemplateCollection DataTemplateCollection = IoC.Resolve<IDataTemplateCollection>();

            return DataTemplateCollection;
        }

        public IStyleCollection GenerateStyleCollection()
        {
            // Whether two calls share one style collection depends on the IStyleCollection
            // registration; this method does no caching.
            IStyleCollection StyleCollection = IoC.Resolve<IStyleCollection>();

            return StyleCollection;
        }

        /// <summary>
        /// Resolves the same interface as GenerateStyleCollection; cell styles differ from general
        /// styles only in how the caller fills them.
        /// </summary>
        public IStyleCollection GenerateCellStyleCollection()
        {
            IStyleCollection CellStyleCollection = IoC.Resolve<IStyleCollection>();

            return CellStyleCollection;
        }

        public IInstallationRights GenerateInstallationRights()
        {
            // Installation rights and the setup-option objects below are plain parameterless
            // lookups. This factory gives none of them the installation, user or system type.
            IInstallationRights InstallationRights = IoC.Resolve<IInstallationRights>();

            return InstallationRights;
        }

        public IInstallationSetupOptions GenerateInstallationSetupOptions()
        {
            // The installation, user and computer setup options each have a top-level object here
            // and sub-part objects further down, each from its own Generate method. No method here
            // links a part to its parent object.
            IInstallationSetupOptions InstallationSetupOptions = IoC.Resolve<IInstallationSetupOptions>();

            return InstallationSetupOptions;
        }

        public IUserSetupOptions GenerateUserSetupOptions()
        {
            IUserSetupOptions UserSetupOptions = IoC.Resolve<IUserSetupOptions>();

            return UserSetupOptions;
        }

        public IComputerSetupOptions GenerateComputerSetupOptions()
        {
            IComputerSetupOptions ComputerSetupOptions = IoC.Resolve<IComputerSetupOptions>();

            return ComputerSetupOptions;
        }

        public IInstallationSetupOptionsHandOutIn GenerateInstallationSetupOptionsHandOutIn()
        {
            // Sub-part of the installation options, created separately from
            // GenerateInstallationSetupOptions and returned without reference to it.
            IInstallationSetupOptionsHandOutIn InstallationSetupOptionsHandOutIn = IoC.Resolve<IInstallationSetupOptionsHandOutIn>();

            return InstallationSetupOptionsHandOutIn;
        }

        public IInstallationSetupOptionsGeneral GenerateInstallationSetupOptionsGeneral()
        {
            IInstallationSetupOptionsGeneral InstallationSetupOptionsGeneral = IoC.Resolve<IInstallationSetupOptionsGeneral>();

            return InstallationSetupOptionsGeneral;
        }

        public IInstallationSetupOptionsSystemAllowedCylinders GenerateInstallationSetupOptionsSystemAllowedCylinders()
        {
            IInstallationSetupOptionsSystemAllowedCylinders InstallationSetupOptionsSystemAllowedCylinders = IoC.Resolve<IInstallationSetupOptionsSystemAllowedCylinders>();

            return InstallationSetupOptionsSystemAllowedCylinders;
        }

        public IInstallationSetupOptionsSystem GenerateInstallationSetupOptionsSystem()
        {
            IInstallationSetupOptionsSystem InstallationSetupOptionsSystem = IoC.Resolve<IInstallationSetupOptionsSystem>();

            return InstallationSetupOptionsSystem;
        }

        public IUserSetupOptionsLockchart GenerateUserSetupOptionsLockchart()
        {
            // The only user setup sub-part produced by this factory.
            IUserSetupOptionsLockchart UserSetupOptionsLockchart = IoC.Resolve<IUserSetupOptionsLockchart>();

            return UserSetupOptionsLockchart;
        }

        public IComputerSetupOptionsLocalPD GenerateComputerSetupOptionsLocalPD()
        {
            // The computer setup sub-parts follow the same lookup pattern: local PD, magnetic
            // card, general settings and remote PD.
            IComputerSetupOptionsLocalPD ComputerSetupOptionsLocalPD = IoC.Resolve<IComputerSetupOptionsLocalPD>();

            return ComputerSetupOptionsLocalPD;
        }

        public IComputerSetupOptionsMagneticCard GenerateComputerSetupOptionsMagneticCard()
        {
            IComputerSetupOptionsMagneticCard ComputerSetupOptionsMagneticCard = IoC.Resolve<IComputerSetupOptionsMagneticCard>();

            return ComputerSetupOptionsMagneticCard;
        }

        public IComputerSetupOptionsGeneralSettings GenerateComputerSetupOptionsGeneralSettings()
        {
            IComputerSetupOptionsGeneralSettings ComputerSetupOptionsGeneralSettings = IoC.Resolve<IComputerSetupOptionsGeneralSettings>();

            return ComputerSetupOptionsGeneralSettings;
        }

        public IComputerSetupOptionsRemotePD GenerateComputerSetupOptionsRemotePDCard()
        {
            // The method name ends in Card while the interface is IComputerSetupOptionsRemotePD.
            // Callers find it by the method name, and the container by the interface.
            IComputerSetupOptionsRemotePD ComputerSetupOptionsRemotePDCard = IoC.Resolve<IComputerSetupOptionsRemotePD>();

            return ComputerSetupOptionsRemotePDCard;
        }
    }
}
