using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Replies;
using IoCContainer;
using Managers.MessagesManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.ViewManager;
using Moq;
using ParametersManager;
using Types.ElectronicProducts.Firmwares;
using Types.Entities.ElectronicProducts;
using Types.General;
using Types.Services.Users.UserRights;
using Types.UI;
using Types.Views;
using UIModel.ElectronicProducts.Firmwares;
using UIModel.ElectronicProducts.Summaries;
using ViewModels.ElectronicProducts.DownloaderCard;
using ViewModels.ElectronicProducts.FirmwareCard;
using ViewModels.Frames.ElectronicProducts;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The downloader list's refused read, run through the commands, actions and services the
    /// program joins down to the mocked entity containers; the commands are registered as the
    /// program's configuration names them. The other electronic product jobs run through the
    /// program in Jobs/ElectronicProductsJobTests.
    /// </summary>
    [Collection("IoC")]
    public class ElectronicProductsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly MessageManager _messages;
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IFirmwaresEntityContainer> _firmwares = new Mock<IFirmwaresEntityContainer>();
        private readonly Mock<IDownloadersEntityContainer> _downloaders = new Mock<IDownloadersEntityContainer>();

        public ElectronicProductsTests()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            _factory.Setup(f => f.Services.Customization).Returns(new ClassFactoryServicesCustomization());
            _factory.Setup(f => f.Managers.ActionManager()).Returns(() => new global::Actions.ActionManager(_factory.Object));
            _factory.Setup(f => f.General.Collections.GenerateDispatchingObservableCollection<IFirmwareListItemMultiLevel>()).Returns(() => new PlainCollection<IFirmwareListItemMultiLevel>());
            _factory.Setup(f => f.Entities.GenerateEntity<IFirmware>()).Returns(() => new Firmware());
            var containers = new Mock<IElectronicProductsDataContainer>();
            containers.Setup(d => d.GetEntityContainer<IFirmwaresEntityContainer>()).Returns(_firmwares.Object);
            containers.Setup(d => d.GetEntityContainer<IDownloadersEntityContainer>()).Returns(_downloaders.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IElectronicProductsDataContainer>()).Returns(containers.Object);
            Service<IFirmwaresService>(new global::ElectronicProductServices.FirmwareService.FirmwaresService(_factory.Object));
            Service<IDownloadersService>(new global::ElectronicProductsServices.DownloadersService.DownloadersService(_factory.Object));
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            foreach (var right in new[] { UserRightItemType.ElectronicProducts_CreateModify, UserRightItemType.ElectronicProducts_Delete })
            {
                context.Setup(c => c.User.UserRights.HasRight(right)).Returns(true);
            }
            Service(context.Object);
            CmdBase.ClassFactory = _factory.Object;
            global::Utilities.UserRightsUtils.ClassFactory = _factory.Object;
            typeof(global::Utilities.UserRightsUtils).GetField("_ApplicationContextService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            CmdBase.WPFCommandManager = Mock.Of<Interfaces.UI.Commands.IWPFCommandManager>();
            global::DataModel.Systems.System.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            RegisterAsConfigured(typeof(IFirmwareListActions), typeof(IDownloaderListActions));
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

        [Fact]
        public void A_downloader_list_whose_range_the_service_could_not_read_opens_with_its_node_closed()
        {
            _downloaders.Setup(c => c.GetDownloadersRange(1, 1)).Returns((IDownloadersRangeInformation)null);

            var list = new VMFDownloaderList(_factory.Object);

            Assert.Equal(ListNodeState.Closed, list.List.Data.Single().NodeState);
        }
    }
}
