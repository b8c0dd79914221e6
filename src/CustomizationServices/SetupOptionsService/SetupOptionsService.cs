using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using CustomExceptions.Customization.SetupOptions;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.SystemOptions;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using Types.Entities.Systems;
using Types.MagneticCard;
using UIModel.Replies;

namespace CustomizationServices.SetupOptionsService
{
    /// <summary>
    /// The installation, user and computer setup options, loaded and saved through the setup
    /// options entity container of the customization data container and kept here in between.
    /// </summary>
    public class SetupOptionsService : ISetupOptionsService
    {
        public SetupOptionsService(IClassFactory classFactory)
        {
            Func<ISetupOptionsEntityContainer> container = () =>
                classFactory.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>().GetEntityContainer<ISetupOptionsEntityContainer>();
            InstallationOptions = new InstallationSetupOptions(container);
            UserOptions = new UserSetupOptions(container);
            ComputerOptions = new ComputerSetupOptions(container);
        }

        public IInstallationSetupOptions InstallationOptions { get; }

        public IUserSetupOptions UserOptions { get; }

        public IComputerSetupOptions ComputerOptions { get; }

        private class InstallationSetupOptions : IInstallationSetupOptions, IInstallationSetupOptionsHandOutIn, IInstallationSetupOptionsGeneral, IInstallationSetupOptionsSystem
        {
            private readonly Func<ISetupOptionsEntityContainer> _container;

            public InstallationSetupOptions(Func<ISetupOptionsEntityContainer> container)
            {
                _container = container;
            }

            public bool IsDataLoaded { get; private set; }
            public IInstallationSetupOptionsHandOutIn HandOutIn => this;
            public IInstallationSetupOptionsGeneral General => this;
            public IInstallationSetupOptionsSystem System => this;

            public bool ShowKeyHolderSignatureWhenHandOutIn { get; set; }
            public bool AllKeyHoldersCanReceiveKeysFromAllSystems { get; set; }
            public int OverdueRefreshTime { get; set; }
            public bool AllowAllUsersWhenCreatingOrImportingSystem { get; set; }
            public bool ShowCylinderLocation { get; set; }
            public IInstallationSetupOptionsSystemAllowedCylinders AllowedCylindersOptions { get; set; } = new InstallationSetupOptionsSystemAllowedCylinders();
            public CylinderSidesType DefaultCylinderType { get; set; }
            public bool SequentialMechanicalKeyMarking { get; set; }

            public void LoadInstallationSetupOptions(int idInstallation)
            {
                SetOptionsFromCombinedData(_container().LoadInstallationSetupOptions(idInstallation));
                IsDataLoaded = true;
            }

            public Task SaveInstallationSetupOptionsToDatabaseAsync(int idInstallation) =>
                _container().SaveInstallationSetupOptionsToDatabaseAsync(idInstallation, GetCombinedOptions());

            public IInstallationSetupOptionsCombinedData GetCombinedOptions() => new InstallationSetupOptionsCombinedData
            {
                AllowAllUsersWhenCreatingOrImportingSystem = AllowAllUsersWhenCreatingOrImportingSystem,
                ShowCylinderLocation = ShowCylinderLocation,
                AllKeyHoldersCanReceiveKeysFromAllSystems = AllKeyHoldersCanReceiveKeysFromAllSystems,
                ShowKeyHolderSignatureWhenHandOutIn = ShowKeyHolderSignatureWhenHandOutIn,
                OverdueRefreshTime = OverdueRefreshTime,
                AllowedCylindersOptions = InstallationSetupOptionsSystemAllowedCylinders.Copy(AllowedCylindersOptions),
                DefaultCylinderType = DefaultCylinderType,
                SequentialMechanicalKeyMarking = SequentialMechanicalKeyMarking
            };

            public void SetOptionsFromCombinedData(IInstallationSetupOptionsCombinedData data)
            {
                AllowAllUsersWhenCreatingOrImportingSystem = data.AllowAllUsersWhenCreatingOrImportingSystem;
                ShowCylinderLocation = data.ShowCylinderLocation;
                AllKeyHoldersCanReceiveKeysFromAllSystems = data.AllKeyHoldersCanReceiveKeysFromAllSystems;
                ShowKeyHolderSignatureWhenHandOutIn = data.ShowKeyHolderSignatureWhenHandOutIn;
                OverdueRefreshTime = data.OverdueRefreshTime;
                AllowedCylindersOptions = InstallationSetupOptionsSystemAllowedCylinders.Copy(data.AllowedCylindersOptions);
                DefaultCylinderType = data.DefaultCylinderType;
                SequentialMechanicalKeyMarking = data.SequentialMechanicalKeyMarking;
            }
        }

        private class UserSetupOptions : IUserSetupOptions, IUserSetupOptionsLockchart
        {
            private readonly Func<ISetupOptionsEntityContainer> _container;

            public UserSetupOptions(Func<ISetupOptionsEntityContainer> container)
            {
                _container = container;
            }

            public IUserSetupOptionsLockchart Lockchart => this;

            public bool LockchartFlipped { get; set; }

            public async Task LoadUserSetupOptionsAsync(int idInstallation, int idUser)
            {
                LockchartFlipped = (await _container().LoadUserSetupOptionsAsync(idInstallation, idUser)).LockchartFlipped;
            }

            public Task SaveUserSetupOptionsFieldAsync(int idInstallation, int idUser, int idField, object value) =>
                _container().SaveUserSetupOptionsFieldAsync(idInstallation, idUser, idField, value);
        }

        /// <summary>
        /// The local PD's port and speed, also kept in a cache file beside the program; no port
        /// chosen yet (port 0) is the default. The class factory makes new ones through the
        /// container.
        /// </summary>
        public class LocalPDOptions : IComputerSetupOptionsLocalPD
        {
            public int Port { get; set; }
            public int PortSpeed { get; set; }
            public bool IsDefault => Port == 0;
        }

        private class ComputerSetupOptions : IComputerSetupOptions, IComputerSetupOptionsMagneticCard, IComputerSetupOptionsGeneralSettings, IComputerSetupOptionsRemotePD
        {
            private readonly Func<ISetupOptionsEntityContainer> _container;
            private readonly LocalPDOptions _localPD = new LocalPDOptions();

            public ComputerSetupOptions(Func<ISetupOptionsEntityContainer> container)
            {
                _container = container;
            }

            private static string CacheFilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalPDSettings.xml");

            public IComputerSetupOptionsLocalPD LocalPD => _localPD;
            public IComputerSetupOptionsMagneticCard MagneticCard => this;
            public IComputerSetupOptionsGeneralSettings GeneralSettings => this;
            public IComputerSetupOptionsRemotePD RemotePDCard => this;

            public bool UseMagneticCardReader { get; set; }
            public int MagneticCardReaderPort { get; set; }
            public int MagneticCardReaderPortSpeed { get; set; }
            public MagneticCardReaderType MagneticCardReaderType { get; set; }
            public string HomeTimeZone { get; set; }
            public int Port { get; set; }

            public async Task LoadComputerSetupOptionsAsync(string idComputer)
            {
                var data = await _container().LoadComputerSetupOptionsAsync(idComputer);
                _localPD.Port = data.LocalPDPort;
                _localPD.PortSpeed = data.LocalPDPortSpeed;
                Port = data.RemotePDPort;
                UseMagneticCardReader = data.UseMagneticCardReader;
                MagneticCardReaderPort = data.MagneticCardReaderPort;
                MagneticCardReaderPortSpeed = data.MagneticCardReaderSpeed;
                MagneticCardReaderType = data.MagneticCardReaderType;
                HomeTimeZone = data.ComputerTimeZone;
            }

            public Task SaveComputerSetupOptionsFieldAsync(string idComputer, int idField, object value) =>
                _container().SaveComputerSetupOptionsFieldAsync(idComputer, idField, value);

            public async Task SaveLocalPDComputerSetupOptionsAsync(string idComputer, int port, int portSpeed)
            {
                await _container().SaveLocalPDComputerSetupOptionsAsync(idComputer, port, portSpeed);
                _localPD.Port = port;
                _localPD.PortSpeed = portSpeed;
            }

            public bool ExistsLocalPDSettingsCacheFile() => File.Exists(CacheFilePath);

            public void CreateLocalPDSettingsCacheFile(IComputerSetupOptionsLocalPD settings)
            {
                try
                {
                    new XElement("LocalPD", new XAttribute("Port", settings.Port), new XAttribute("PortSpeed", settings.PortSpeed)).Save(CacheFilePath);
                }
                catch (Exception e)
                {
                    throw new ComputerSetupOptionsCreateLocalPDSettingsCacheFileException(e);
                }
            }

            public IComputerSetupOptionsLocalPD LoadLocalPDSettingsCacheFile()
            {
                try
                {
                    var element = XElement.Load(CacheFilePath);
                    return new LocalPDOptions { Port = (int)element.Attribute("Port"), PortSpeed = (int)element.Attribute("PortSpeed") };
                }
                catch (Exception e)
                {
                    throw new ComputerSetupOptionsLoadLocalPDSettingsCacheFileException(e);
                }
            }
        }
    }
}
