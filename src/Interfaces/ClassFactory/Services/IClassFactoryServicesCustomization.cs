/*
 * Creates the customization objects: UI restriction criteria, context options and the menu and
 * button collections built from them, template and style collections, installation rights, and
 * setup options with their sub-parts. Restriction criteria come from the combination of
 * installation type, user type and system type, and one variant adds a context options collection
 * as a further key. The context option generators take the IClassFactory as an argument, so the
 * factory is passed in explicitly rather than captured. Setup options are split into installation,
 * user and computer scopes, and each scope has its own generators for its sub-parts.
 */
using Interfaces.Services;
using Interfaces.Services.Functionality;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;
using Interfaces.Services.UI;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using Types.General;
using Types.Services.Customization.DataTemplates;
using Types.Services.Customization.Styles;
using Types.Views;

namespace Interfaces.ClassFactory.Services
{
    public interface IClassFactoryServicesCustomization
    {
        /// <summary>
        /// Takes the same three inputs as the main-tiles variant below, plus the
        /// ContextOptionsCollectionType that selects which collection the criteria apply to.
        /// </summary>
        IUIRestrictionCriteria GenerateUIRestrictionCriteriaFromContextOptionsCollection(ContextOptionsCollectionType collection, InstallationType installationType, Types.Entities.Users.UserType userType, Types.Entities.Systems.SystemType systemType);
        IUIRestrictionCriteria GenerateUIRestrictionCriteriaFromMainTilesCollection(InstallationType installationType, Types.Entities.Users.UserType userType, Types.Entities.Systems.SystemType systemType);
        IContextOption GenerateContextOption(IClassFactory classFactory);
        IContextOptionCommand GenerateContextOptionCommand(IClassFactory classFactory);
        /// <summary>
        /// parent is optional and defaults to null, so a collection can be created without an
        /// owning IContextOption.
        /// </summary>
        IContextOptionCollection GenerateContextOptionCollection(IContextOption parent = null);
        IContextMenuCollection GenerateContextMenuCollection();
        ITopMenuCollection GenerateTopMenuCollection();
        IFastButtonsCollection GenerateFastButtonsCollection();
        IDataTemplateCollection GenerateDataTemplateCollection();
        IStyleCollection GenerateStyleCollection();
        /// <summary>
        /// Returns the same IStyleCollection type as GenerateStyleCollection, so the only choice
        /// between general styles and cell styles is which method is called.
        /// </summary>
        IStyleCollection GenerateCellStyleCollection();
        IInstallationRights GenerateInstallationRights();
        IInstallationSetupOptions GenerateInstallationSetupOptions();
        IUserSetupOptions GenerateUserSetupOptions();
        IComputerSetupOptions GenerateComputerSetupOptions();
        /// <summary>
        /// From here on, each generator returns a single sub-part of the installation, user or
        /// computer setup options.
        /// </summary>
        IInstallationSetupOptionsHandOutIn GenerateInstallationSetupOptionsHandOutIn();
        IInstallationSetupOptionsGeneral GenerateInstallationSetupOptionsGeneral();
        IInstallationSetupOptionsSystemAllowedCylinders GenerateInstallationSetupOptionsSystemAllowedCylinders();
        IInstallationSetupOptionsSystem GenerateInstallationSetupOptionsSystem();
        IUserSetupOptionsLockchart GenerateUserSetupOptionsLockchart();
        IComputerSetupOptionsLocalPD GenerateComputerSetupOptionsLocalPD();
        IComputerSetupOptionsMagneticCard GenerateComputerSetupOptionsMagneticCard();
        IComputerSetupOptionsRemotePD GenerateComputerSetupOptionsRemotePDCard();
        IComputerSetupOptionsGeneralSettings GenerateComputerSetupOptionsGeneralSettings();
    }
}
