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
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Replies;
using Interfaces.UI.ElectronicProducts.Downloaders;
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
using Types.Services.Users.UserRights;
using Types.General;
using Types.Views;
using Types.UI;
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
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IElectronicProductListItemMultiLevel>()).Returns(() => new PlainCollection<IElectronicProductListItemMultiLevel>());
            _factory.Setup(f => f.Entities.GenerateEntity<IFirmware>()).Returns(() => new Firmware());
            _factory.Setup(f => f.Entities.GenerateEntity<IElectronicProduct>()).Returns(() => new ElectronicProduct());
            _factory.Setup(f => f.UI.GenerateFirmwareSelectionListItems()).Returns(() => new FirmwareSelectionListItems(_factory.Object));
            _factory.Setup(f => f.UI.GenerateElectronicProductSelectionListItems()).Returns(() => new ElectronicProductSelectionListItems(_factory.Object));
            var containers = new Mock<IElectronicProductsDataContainer>();
            containers.Setup(d => d.GetEntityContainer<IFirmwaresEntityContainer>()).Returns(_firmwares.Object);
            containers.Setup(d => d.GetEntityContainer<IDownloadersEntityContainer>()).Returns(_downloaders.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>()).Returns(containers.Object);
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().ElectronicProductsDispatcher).Returns(_products.Object);
            Service<IFirmwaresService>(new global::ElectronicProductServices.FirmwareService.FirmwaresService(_factory.Object));
            Service<IDownloadersService>(new global::ElectronicProductsServices.DownloadersService.DownloadersService(_factory.Object));
            Service<IElectronicProductsService>(new global::ElectronicProductsService.ElectronicProductsService.ElectronicProductsService(_factory.Object));
            Service(_configuration.Object);
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            foreach (var right in new[] { UserRightItemType.ElectronicProducts_CreateModify, UserRightItemType.ElectronicProducts_Delete, UserRightItemType.ElectronicProducts_ManagePreselected })
            {
                context.Setup(c => c.User.UserRights.HasRight(right)).Returns(true);
            }
            context.Setup(c => c.Installation.CurrentInstallation.AACompanyCode).Returns(AACompanyCode.Generic);
            Service(context.Object);
            CmdBase.ClassFactory = _factory.Object;
            global::Utilities.UserRightsUtils.ClassFactory = _factory.Object;
            typeof(global::Utilities.UserRightsUtils).GetField("_ApplicationContextService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            CmdBase.WPFCommandManager = Mock.Of<Interfaces.UI.Commands.IWPFCommandManager>();
            global::DataModel.Systems.System.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            RegisterAsConfigured(typeof(IElectronicProductActions), typeof(IElectronicProductListActions), typeof(IFirmwareListActions), typeof(IDownloaderListActions), typeof(ICustomizationActions));
        }

        public void Dispose()
        {
            IoC.UnregisterAllComponents();
            global::DataModel.Systems.System.ClassFactory = null;
        }

        private void Service<TService>(TService service) =>
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service);

        /// <summary>
        /// The commands, their parameters and the named action sets as the loader registers them
        /// from the program's configuration.
        /// </summary>
        private static void RegisterAsConfigured(params Type[] interfaces)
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

            foreach (Type contract in interfaces)
            {
                XmlElement component = doc.GetElementsByTagName("Component").Cast<XmlElement>().Single(c => c.GetAttribute("Interface") == contract.Name);
                IoC.RegisterComponent(contract, types.Single(t => t.Name == component.GetAttribute("Type")), InstancingMode.Instanced);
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

        /// <summary>
        /// Stays on the entity container: through the program the new firmware is refused before
        /// it is sent, as nothing sets the ASIC type the server's message converts.
        /// </summary>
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

        [Fact]
        public void A_downloader_list_whose_range_the_service_could_not_read_opens_with_its_node_closed()
        {
            _downloaders.Setup(c => c.GetDownloadersRange(1, 1)).Returns((IDownloadersRangeInformation)null);

            var list = new VMFDownloaderList(_factory.Object);

            Assert.Equal(ListNodeState.Closed, list.List.Data.Single().NodeState);
        }

        [Fact]
        public async Task A_new_product_takes_the_firmware_chosen_on_the_selection_card_and_is_created_with_it()
        {
            _products.Setup(d => d.GetElectronicProductsSummaryByType()).Returns(new ElectronicProductsSummaryByType());
            _firmwares.Setup(c => c.GetElectronicProductAssignableFirmwaresAsync(AACompanyCode.Generic, FirmwareType.ASIC2Key)).ReturnsAsync(View<IFirmware>(Firmware(11, FirmwareType.ASIC2Key, "fw")));
            _firmwares.Setup(c => c.GetFirmwareByID(11)).Returns(() => Firmware(11, FirmwareType.ASIC2Key, "fw"));
            IElectronicProduct created = null;
            _products.Setup(d => d.CreateNewElectronicProductAsync(It.IsAny<IElectronicProduct>())).Callback((IElectronicProduct p) => created = p).ReturnsAsync(() => created);
            var list = new VMFElectronicProductList(_factory.Object);
            list.List.NumVisibleItems = 10;
            IElectronicProductListItemMultiLevel aaKeys = list.List.VisibleItems.Single(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.AAKeys);

            aaKeys.ElectronicProductListItem.CmdCreateElectronicProduct.Execute(aaKeys.ElectronicProductListItem.CmdParamsCreateElectronicProduct);
            var card = new VMASIC2ElectronicProductCard(_factory.Object);
            card.ElectronicProduct.Name = "p";
            card.CmdSelectFirmwareForElectonicProduct.Execute(card.CmdParamsSelectFirmwareForElectonicProduct);
            var selection = new VMFirmwareSelectionCard(_factory.Object);
            await selection.Loading;
            selection.SelectedItem = selection.Firmwares.Data.Single();
            selection.CmdSelect.Execute(null);
            card.CmdUpdateOrCreateElectronicProduct.Execute(card.CmdParamsUpdateOrCreateElectronicProduct);

            Assert.Equal(new object[] { ViewType.ASIC2ElectronicProductCard, ViewType.FirmwareSelectionCard, "close " + ViewType.FirmwareSelectionCard, "close " + ViewType.ASIC2ElectronicProductCard }, _asked);
            Assert.Equal(11, card.Firmware.ID);
            Assert.NotNull(card.Firmware.CmdLaunchFirmwareSelection);
            Assert.Equal(ElectronicProductTypeSO.ASIC2AAKey, created.ElectronicProductType);
            Assert.Equal(11, created.Firmware.ID);
        }

        [Fact]
        public void A_product_selected_opens_in_its_card_beside_the_list_and_is_saved()
        {
            var product = new ElectronicProduct { ID = 51, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c", Active = true, Ref_IDFirmware = 11 };
            _products.Setup(d => d.GetElectronicProductsSummaryByType()).Returns(new ElectronicProductsSummaryByType { ASIC2_CKeys = 1 });
            _products.Setup(d => d.GetElectronicProductsRangeByType(ElectronicProductType.ASIC2CKey, 1, It.IsAny<int>())).Returns(() =>
            {
                var range = new ElectronicProductsRangeInformation { ElectronicProductType = ElectronicProductType.ASIC2CKey, TotalElectronicProducts = 1, RangeFrom = 1, RangeTo = 1 };
                range.ElectronicProducts.Add(product);
                return range;
            });
            _products.Setup(d => d.UpdateElectronicProductAsync(product)).Returns(Task.CompletedTask);
            _firmwares.Setup(c => c.GetFirmwareByID(11)).Returns(() => Firmware(11, FirmwareType.ASIC2Key, "fw"));
            var list = new VMFElectronicProductList(_factory.Object);
            list.List.NumVisibleItems = 10;
            IElectronicProductListItemMultiLevel cKeys = list.List.VisibleItems.Single(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.CKeys);
            cKeys.ElectronicProductListItem.CmdChangeNodeState.Execute(cKeys.ElectronicProductListItem.CmdParamsChangeNodeState);
            list.SelectedItem = list.List.VisibleItems.Single(r => r.ElectronicProductListItem.ID == 51);

            list.CmdShowElectronicProductCard.Execute(list.CmdParamsShowElectronicProductCard);
            var card = new VMASIC2ElectronicProductCard(_factory.Object);
            card.ElectronicProduct.Name = "renamed";
            card.CmdUpdateOrCreateElectronicProduct.Execute(card.CmdParamsUpdateOrCreateElectronicProduct);

            Mock.Get(_factory.Object.Frames).Verify(f => f.Generate(FrameType.ElectronicProductCard), Times.Once);
            Assert.Same(product, card.ElectronicProduct);
            _products.Verify(d => d.UpdateElectronicProductAsync(product), Times.Once);
        }

        [Fact]
        public void The_product_selected_is_cloned_into_a_new_card_that_creates_it_and_is_deleted()
        {
            Func<ElectronicProduct> stored = () => new ElectronicProduct { ID = 51, ElectronicProductType = ElectronicProductTypeSO.ASIC2CKey, Name = "c", Active = true, Ref_IDFirmware = 11 };
            _products.Setup(d => d.GetElectronicProductsSummaryByType()).Returns(new ElectronicProductsSummaryByType { ASIC2_CKeys = 1 });
            _products.Setup(d => d.GetElectronicProductsRangeByType(ElectronicProductType.ASIC2CKey, 1, It.IsAny<int>())).Returns(() =>
            {
                var range = new ElectronicProductsRangeInformation { ElectronicProductType = ElectronicProductType.ASIC2CKey, TotalElectronicProducts = 1, RangeFrom = 1, RangeTo = 1 };
                range.ElectronicProducts.Add(stored());
                return range;
            });
            _products.Setup(d => d.GetElectronicProductByID(51)).Returns(stored);
            _products.Setup(d => d.CreateNewElectronicProductAsync(It.IsAny<IElectronicProduct>())).ReturnsAsync((IElectronicProduct p) => p);
            _products.Setup(d => d.DeleteElectronicProductAsync(51)).Returns(Task.CompletedTask);
            _firmwares.Setup(c => c.GetFirmwareByID(11)).Returns(() => Firmware(11, FirmwareType.ASIC2Key, "fw"));
            var list = new VMFElectronicProductList(_factory.Object);
            list.List.NumVisibleItems = 10;
            Action select = () =>
            {
                IElectronicProductListItemMultiLevel cKeys = list.List.VisibleItems.Single(h => h.ElectronicProductListItem.ItemType == ElectronicProductListItemType.CKeys);
                cKeys.ElectronicProductListItem.CmdChangeNodeState.Execute(cKeys.ElectronicProductListItem.CmdParamsChangeNodeState);
                list.SelectedItem = list.List.VisibleItems.Single(r => r.ElectronicProductListItem.ID == 51);
            };

            select();
            list.CmdCloneElectronicProduct.Execute(list.CmdParamsCloneElectronicProduct);
            var clone = new VMASIC2ElectronicProductCard(_factory.Object);
            clone.ElectronicProduct.Name = "c2";
            clone.CmdUpdateOrCreateElectronicProduct.Execute(clone.CmdParamsUpdateOrCreateElectronicProduct);
            select();
            list.CmdDeleteSelectedElectronicProduct.Execute(list.CmdParamsDeleteSelectedElectronicProduct);

            Assert.Equal(new object[] { ViewType.ASIC2ElectronicProductCard, "close " + ViewType.ASIC2ElectronicProductCard }, _asked);
            _products.Verify(d => d.CreateNewElectronicProductAsync(It.Is<IElectronicProduct>(p => p.Name == "c2" && p.ElectronicProductType == ElectronicProductTypeSO.ASIC2CKey && p.Firmware.ID == 11)), Times.Once);
            _products.Verify(d => d.DeleteElectronicProductAsync(51), Times.Once);
        }

        /// <summary>
        /// The card's save is the administration's command, which sets the kind changed under the
        /// record version the configuration holds.
        /// </summary>
        [Fact]
        public async Task The_product_chosen_for_a_kind_of_element_takes_its_place_among_the_preselected_products_and_is_saved()
        {
            var held = new ElectronicProduct { ID = 60, Name = "held" };
            var chosen = new ElectronicProduct { ID = 61, Name = "chosen" };
            _configuration.Setup(c => c.GetConfigurationDataPreselectedElectronicProductsAsync()).ReturnsAsync(Mock.Of<IConfigurationDataPreselectedElectronicProducts>(d => d.AAKeyElectronicProduct == held && d.AAKeyElectronicProductID == 60 && d.RecordVersion == 4));
            _configuration.Setup(c => c.GetValidPreselectedElectronicProducts(PreselectedElectronicProductType.AAKey)).ReturnsAsync(View<IElectronicProduct>(chosen));
            var card = new VMPreSelectedElectronicProductsCard(_factory.Object);
            await card.Loading;
            Assert.Same(held, card.CmdParamsSavePreSelectedElectronicProducts.AAKeyElectronicProduct);

            card.CmdSelectAAKeyElectronicProduct.Execute(null);
            var selection = new VMElectronicProductSelectionCard(_factory.Object);
            await selection.Loading;
            selection.SelectedItem = selection.ElectronicProducts.Data.Single();
            selection.CmdLaunchElectronicProductSelection.Execute(selection.CmdParamsLaunchElectronicProductSelection);

            Assert.Same(chosen, card.CmdParamsSavePreSelectedElectronicProducts.AAKeyElectronicProduct);
            Assert.Equal(new object[] { ViewType.ElectronicProductSelectionCard, "close " + ViewType.ElectronicProductSelectionCard }, _asked);
            await card.CmdSavePreSelectedElectronicProducts.ExecuteAsync(card.CmdParamsSavePreSelectedElectronicProducts);
            _configuration.Verify(c => c.SetConfigurationDataPreselectedElectronicProductAsync(4, (int)PreselectedElectronicProductType.AAKey, 60, 61), Times.Once);
            // The kind asked for is one the service's types know.
            Assert.Equal(global::OnlineSOs.Entities.PreselectedElectronicProductTypeSO.AAKey, PreselectedElectronicProductSOConversions.PreselectedElectronicProductTypeToPreselectedElectronicProductTypeSO(PreselectedElectronicProductType.AAKey));
        }
    }
}
