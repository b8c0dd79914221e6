using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Alvelio;
using Backend.Tests.Collections;
using Commands.Base;
using DataModel.ElectronicProducts;
using Heimdal.ClassFactories.Parts;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.ClassFactories.Services;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Replies;
using IoCContainer;
using Managers.MessagesManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOUtils.Conversions;
using ParametersManager;
using Types.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using UIModel.ElectronicProducts.Downloaders;
using UIModel.ElectronicProducts.ElectronicProducts;
using UIModel.ElectronicProducts.Firmwares;
using UIModel.ElectronicProducts.Summaries;
using UIModel.EntityRanges;
using ViewModels.ElectronicProducts.DownloaderCard;
using ViewModels.ElectronicProducts.ElectronicProductCard;
using ViewModels.ElectronicProducts.FirmwareCard;
using ViewModels.Frames.ElectronicProducts;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The firmware, bootloader, downloader and electronic product jobs as their lists and cards
    /// offer them, run through the commands, actions and services the program joins down to the
    /// mocked entity containers and dispatchers; the commands are registered as the program's
    /// configuration names them, and each card is built as its frame or view builds it, after
    /// the message that asks for it.
    /// </summary>
    [Collection("IoC")]
    public class ElectronicProductsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly MessageManager _messages;
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IFirmwaresEntityContainer> _firmwares = new Mock<IFirmwaresEntityContainer>();
        private readonly Mock<IBootloadersEntityContainer> _bootloaders = new Mock<IBootloadersEntityContainer>();
        private readonly Mock<IDownloadersEntityContainer> _downloaders = new Mock<IDownloadersEntityContainer>();
        private readonly Mock<IElectronicProductsTransceiverDispatcher> _products = new Mock<IElectronicProductsTransceiverDispatcher>();
        private readonly Mock<IConfigurationService> _configuration = new Mock<IConfigurationService>();
        private readonly List<object> _asked = new List<object>();

        public ElectronicProductsTests()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _messages.Subscribe<ShowFrameMessage>(m => _asked.Add(m.FrameType));
            _messages.Subscribe<RemoveFrameMessage>(m => _asked.Add("close " + m.FrameType));
            _messages.Subscribe<OpenViewMessage>(m => _asked.Add(m.ViewType));
            _messages.Subscribe<CloseViewMessage>(m => _asked.Add("close " + m.ViewType));
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            _factory.Setup(f => f.Services.Customization).Returns(new ClassFactoryServicesCustomization());
            _factory.Setup(f => f.Managers.ActionManager()).Returns(() => new global::Actions.ActionManager(_factory.Object));
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IFirmwareListItemMultiLevel>()).Returns(() => new PlainCollection<IFirmwareListItemMultiLevel>());
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IBootloaderListItemMultiLevel>()).Returns(() => new PlainCollection<IBootloaderListItemMultiLevel>());
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IElectronicProductListItemMultiLevel>()).Returns(() => new PlainCollection<IElectronicProductListItemMultiLevel>());
            _factory.Setup(f => f.Entities.GenerateEntity<IFirmware>()).Returns(() => new Firmware());
            _factory.Setup(f => f.Entities.GenerateEntity<IElectronicProduct>()).Returns(() => new ElectronicProduct());
            _factory.Setup(f => f.UI.GenerateFirmwareSelectionListItems()).Returns(() => new FirmwareSelectionListItems(_factory.Object));
            _factory.Setup(f => f.UI.GenerateElectronicProductSelectionListItems()).Returns(() => new ElectronicProductSelectionListItems(_factory.Object));
            var containers = new Mock<IElectronicProductsDataContainer>();
            containers.Setup(d => d.GetEntityContainer<IFirmwaresEntityContainer>()).Returns(_firmwares.Object);
            containers.Setup(d => d.GetEntityContainer<IBootloadersEntityContainer>()).Returns(_bootloaders.Object);
            containers.Setup(d => d.GetEntityContainer<IDownloadersEntityContainer>()).Returns(_downloaders.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>()).Returns(containers.Object);
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().ElectronicProductsDispatcher).Returns(_products.Object);
            Service<IFirmwaresService>(new global::ElectronicProductServices.FirmwareService.FirmwaresService(_factory.Object));
            Service<IBootloadersService>(new global::BootloadersService.BootloadersService(_factory.Object));
            Service<IDownloadersService>(new global::ElectronicProductsServices.DownloadersService.DownloadersService(_factory.Object));
            Service<IElectronicProductsService>(new global::ElectronicProductsService.ElectronicProductsService.ElectronicProductsService(_factory.Object));
            Service(_configuration.Object);
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.User.AuthenticatedUser.UserType).Returns(UserType.Administrator);
            context.Setup(c => c.Installation.CurrentInstallation.AACompanyCode).Returns(AACompanyCode.Generic);
            Service(context.Object);
            CmdBase.ClassFactory = _factory.Object;
            CmdBase.WPFCommandManager = Mock.Of<Interfaces.UI.Commands.IWPFCommandManager>();
            global::DataModel.Systems.System.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            RegisterCommandsAsConfigured();
        }

        public void Dispose()
        {
            IoC.UnregisterAllComponents();
            global::DataModel.Systems.System.ClassFactory = null;
        }

        private void Service<TService>(TService service) =>
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service);

        /// <summary>
        /// The commands and their parameters as the loader registers them from the program's configuration.
        /// </summary>
        private static void RegisterCommandsAsConfigured()
        {
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            foreach (XmlElement command in doc.GetElementsByTagName("Command").Cast<XmlElement>().Concat(doc.GetElementsByTagName("CommandParameter").Cast<XmlElement>()))
            {
                Type type = types.Single(t => t.Name == command.InnerText && t.Namespace.StartsWith("Commands"));
                IoC.RegisterComponent(type, type, InstancingMode.Transient);
            }
        }

        private static IEntityView<T> View<T>(params T[] items)
        {
            var view = new Mock<IEntityView<T>>();
            view.Setup(v => v.Count()).Returns(items.Length);
            view.Setup(v => v.Get(It.IsAny<int>())).Returns((int i) => items[i - 1]);
            return view.Object;
        }

        private static Firmware Firmware(int id, FirmwareType type, string name) => new Firmware { ID = id, FirmwareType = type, Name = name, Active = true, RecordVersion = 3 };

        private void Open(IFirmwareListItemMultiLevel header) => header.FirmwareListItem.CmdChangeNodeState.Execute(header.FirmwareListItem.CmdParamsChangeNodeState);

        [Fact]
        public void A_kind_of_firmware_opens_onto_the_firmwares_the_service_reads_for_it()
        {
            FirmwareType asked = FirmwareType.Unknown;
            _firmwares.Setup(c => c.GetFirmwaresSummaryByType()).Returns(new FirmwaresSummaryByType { ASIC2_Keys = 2 });
            _firmwares.Setup(c => c.GetFirmwaresRangeByType(It.IsAny<FirmwareType>(), 1, It.IsAny<int>())).Returns((FirmwareType type, int from, int to) =>
            {
                asked = type;
                var range = new FirmwaresRangeInformation { FirmwareType = type, TotalFirmwares = 2, RangeFrom = 1, RangeTo = 2 };
                range.Firmwares.AddRange(new[] { Firmware(11, type, "a"), Firmware(12, type, "b") });
                return range;
            });
            var list = new VMFFirmwareList(_factory.Object);
            list.List.NumVisibleItems = 10;
            IFirmwareListItemMultiLevel keys = list.List.VisibleItems.Single(h => h.FirmwareListItem.ItemType == FirmwareListItemType.CaptureSmartKeyASIC2Type);

            Open(keys);

            Assert.Equal(5 + 2, list.List.VisibleItems.Count);
            Assert.Equal(new[] { 11, 12 }, list.List.VisibleItems.SkipWhile(h => h != keys).Skip(1).Take(2).Select(r => r.FirmwareListItem.ID));
            // The kind asked for is one the service's types know.
            Assert.Equal(FirmwareTypeSO.ASIC2Key, FirmwareSOConversions.FirmwareTypeToFirmwareTypeSO(asked));
        }

        [Fact]
        public void A_header_creates_a_firmware_of_its_kind_from_the_file_chosen_in_the_new_card()
        {
            _firmwares.Setup(c => c.GetFirmwaresSummaryByType()).Returns(new FirmwaresSummaryByType());
            INewFirmwareInformation sent = null;
            _firmwares.Setup(c => c.CreateFirmwareAsync(It.IsAny<INewFirmwareInformation>())).Callback((INewFirmwareInformation i) => sent = i).ReturnsAsync(Firmware(20, FirmwareType.ASIC2Cylinder, "new"));
            var list = new VMFFirmwareList(_factory.Object);
            list.List.NumVisibleItems = 10;
            IFirmwareListItemMultiLevel cylinders = list.List.VisibleItems.Single(h => h.FirmwareListItem.ItemType == FirmwareListItemType.CaptureSmartKeyASIC2CylinderType);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });

            cylinders.FirmwareListItem.CmdCreateFirmware.Execute(cylinders.FirmwareListItem.CmdParamsCreateFirmware);
            var card = new VMFirmwareCard(_factory.Object);
            card.Firmware.Name = "new";
            card.FilePath = file;
            card.CmdUpdateOrCreateFirmware.Execute(card.CmdParamsUpdateOrCreateFirmware);
            File.Delete(file);

            Assert.Equal(new object[] { FrameType.SimpleNewASIC2FirmwareCard, "close " + FrameType.SimpleNewASIC2FirmwareCard }, _asked);
            Assert.Equal(FirmwareType.ASIC2Cylinder, sent.FirmwareType);
            Assert.Equal(new byte[] { 1, 2, 3 }, sent.BinaryData);
            Assert.Equal(Path.GetFileName(file), sent.Filename);
            // The list was read again once the firmware was created.
            _firmwares.Verify(c => c.GetFirmwaresSummaryByType(), Times.Exactly(2));
        }
    }
}
