using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using System.Windows.Input;
using Types.General;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
    /// <summary>
    /// The main window's menu: a tile for each list and setting the program reaches, under the
    /// categories of the application, the electronic products, the administration and the options.
    /// A field station holds no electronic products, AA keys nor wiped elements, so their tiles are
    /// restricted for it; restricted tiles are left out.
    /// </summary>
    public class MainTilesService : ContextOptionService.ContextOptionService, IMainTilesService
    {
        public MainTilesService(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IContextOptionCollection TileCollection { get; set; }

        public void CreateMainTile(IUIRestrictionCriteria fieldRestrictionCriteria)
        {
            IContextOptionCollection tiles = ClassFactory.Services.Customization.GenerateContextOptionCollection();
            tiles.ContextOptionsCollectionType = ContextOptionsCollectionType.Main;
            AddCategory(tiles, CategoryContextOptionsType.Application, ContextOptionType.SystemList, ContextOptionType.KeyList,
                ContextOptionType.CylinderList, ContextOptionType.ShowLockChart, ContextOptionType.CKeyList, ContextOptionType.UserList,
                ContextOptionType.ShowPDList, ContextOptionType.WipeCenter, ContextOptionType.ElectronicInformation)
                .SubItems.GetContextOption(ContextOptionType.WipeCenter).RestrictForInstallationType(InstallationType.FieldStation);
            AddCategory(tiles, CategoryContextOptionsType.ElectronicProducts, ContextOptionType.Electronics_ShowElectronicProductCategory,
                ContextOptionType.Firmware_ShowFirmwareList, ContextOptionType.ShowDownloadersList, ContextOptionType.ShowBootloadersList,
                ContextOptionType.Electronic_ShowMappingCategory, ContextOptionType.ShowRemotePD, ContextOptionType.Electronic_ShowAuditEventCategory)
                .RestrictForInstallationType(InstallationType.FieldStation);
            AddCategory(tiles, CategoryContextOptionsType.AdministrationCategory, ContextOptionType.AdminToolShowInstallationList, ContextOptionType.AdminToolShowUserList,
                ContextOptionType.AdminToolShowDatabaseUpdateList, ContextOptionType.AdminToolShowAAKeyList, ContextOptionType.ShowSystemCYMENEXGenerator,
                ContextOptionType.AssignResellerToSystem)
                .SubItems.GetContextOption(ContextOptionType.AdminToolShowAAKeyList).RestrictForInstallationType(InstallationType.FieldStation);
            AddCategory(tiles, CategoryContextOptionsType.OptionsCategory, ContextOptionType.ShowComputerSettings,
                ContextOptionType.ShowProgrammingDeviceSetup, ContextOptionType.Electronics_ShowAutomaticBackupCategory, ContextOptionType.ShowAuthenticatedUserCard, ContextOptionType.RevokeSession);
            TileCollection = ApplyRestrictions(tiles, fieldRestrictionCriteria, true);
        }

        public IContextOptionCollection GetMainTile() => TileCollection;

        /// <summary>
        /// Each tile that runs no command of its own gets the general option command.
        /// </summary>
        public void SetCommanGeneralOptions(ICommand cmd, object cmdParams)
        {
            foreach (IContextOption category in TileCollection)
            {
                foreach (IContextOption tile in category.SubItems)
                {
                    if (tile.Command == null)
                    {
                        tile.SetCommand(cmd).SetCommandParameter(cmdParams);
                    }
                }
            }
        }

        public void SetMainTileCommandParameter(ContextOptionType contextOptionType, object cmdParams) => TileCollection.SetContextOptionsCommandParameter(contextOptionType, cmdParams);

        public void SetMainTileCommand(ContextOptionType contextOptionType, ICommand cmd) => TileCollection.SetContextOptionsCommand(contextOptionType, cmd);

        public void RefreshMainTile(IUIRestrictionCriteria fieldResctrictionCriteria) => CreateMainTile(fieldResctrictionCriteria);

        public void RefreshLanguage() => RefreshLanguage(TileCollection);

        private IContextOption AddCategory(IContextOptionCollection tiles, CategoryContextOptionsType categoryType, params ContextOptionType[] tileTypes)
        {
            IContextOption category = NewContextOption(categoryType);
            foreach (ContextOptionType tileType in tileTypes)
            {
                category.SubItems.Add(NewContextOption(tileType).SetParent(category));
            }
            tiles.Add(category);
            return category;
        }
    }
}
