using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml;
using Actions.ElectronicInformation;
using Actions.Programming;
using Actions.System.SubActions;
using Actions.WipeCenter;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.Diagnostics;
using Commands;
using Commands.Base;
using Commands.CmdParameters.Lists.PDList;
using Commands.CmdParameters.Lists.RemotePDList;
using Commands.ElectronicInformation;
using Commands.PDList;
using Commands.Programming;
using Commands.RemotePDList;
using Commands.WipeCenter;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.Entities.CLIQ.SubClasses;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Entities.Systems.Summaries;
using Interfaces.Misc;
using Interfaces.Programming;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI.Commands;
using Interfaces.UI.ContextOptions;
using IoCContainer;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.Programming;
using Moq;
using Optional;
using ParametersManager;
using ParametersManager.Parameters.Programming;
using Strings;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;
using Types.Entities.Systems;
using Types.Programming;
using Types.UI;
using Types.Views;
using Types.Wipe;
using ViewModels.ElectronicInformation;
using ViewModels.Frames;
using ViewModels.ProgrammingCard;
using ViewModels.WipeCenter;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The device jobs from the view model that offers their command: the class factory hands out
    /// the real actions, message manager and view manager; a view is a mock answered by its view
    /// model while it is shown; the services of the system and the device API are faked.
    /// </summary>
    [Collection("IoC")]
    public class DeviceJobsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly MessageManager _messages;
        private readonly List<ViewType> _closed = new List<ViewType>();
        private readonly Mock<ISystemContext> _system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };

        public DeviceJobsTests()
        {
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IContextOptionCommandsService>().GetContextOptionCommand(ContextOptionType.ShowPDCard))
                    .Returns(Mock.Of<IContextOptionCommand>(c => c.Command == new CmdShowPDCard() && c.CommandParameter == new CmdParamsShowPDCard()));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IContextOptionCommandsService>().GetContextOptionCommand(ContextOptionType.DeleteSelectedPDs))
                    .Returns(Mock.Of<IContextOptionCommand>(c => c.Command == new CmdDeleteSelectedPDs() && c.CommandParameter == new CmdParamsDeleteSelectedPDs()));
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Views).Returns(_views.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem).Returns(_system.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>().StringGroups).Returns(new StringGroups());
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            _messages.Subscribe<CloseViewMessage>(m => _closed.Add(m.ViewType));
            new ViewManager(_factory.Object);
            CmdBase.ClassFactory = _factory.Object;
            StringHelper.ClassFactory = _factory.Object;
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
        }

        public void Dispose()
        {
            IoC.UnregisterAllComponents();
        }

        /// <summary>
        /// The view the view manager opens for the type runs the action while it is shown.
        /// </summary>
        private void OnShown(ViewType viewType, Action shown)
        {
            var view = new object();
            _views.Setup(v => v.Generate(viewType)).Returns(view);
            _views.Setup(v => v.GetSignature(view)).Returns(viewType + "_");
            _views.Setup(v => v.ShowDialog(view)).Callback(shown);
        }

        private static IEnumerable<(string, string)> Components()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            return doc.GetElementsByTagName("Component").Cast<XmlElement>().Select(c => (c.GetAttribute("Type"), c.GetAttribute("Interface")));
        }

        [Fact]
        public void A_key_wafer_opens_an_information_card_of_its_own()
        {
            var cards = new List<VMElectronicInformation>();
            OnShown(ViewType.ElectronicInformationCard, () => cards.Add(new VMElectronicInformation(_factory.Object, _parameters)));
            var wafer = Mock.Of<ICLIQWaferInformation>();

            new ElectronicKeysActions(_factory.Object, _system.Object).ShowWaferInfoCard(wafer);

            Assert.Null(Assert.Single(cards).Identity);
            Assert.Same(wafer, cards[0].WaferInformation);
        }

        [Fact]
        public void Opening_the_local_node_of_the_PD_list_lists_the_local_PDs_of_the_system_under_it_and_the_node_closes_again()
        {
            var localPD = new LocalPD { ID = 4, Name = "desk" };
            var localPDs = new Mock<IEntityView<ILocalPD>>();
            localPDs.Setup(v => v.Count()).Returns(1);
            localPDs.Setup(v => v.Get(1)).Returns(localPD);
            var service = new Mock<ILocalPDsService>();
            service.Setup(s => s.GeAllLocalPDs()).ReturnsAsync(localPDs.Object);
            _system.Setup(s => s.ServicesCache.LocalPDsService).Returns(service.Object);
            _factory.Setup(f => f.Managers.ActionManager().SystemActions(_system.Object).PDListActions).Returns(new PDListActions(_factory.Object, _system.Object));
            _factory.Setup(f => f.Commands.ResolveCommandPDListChangeNodeState()).Returns(() => new CmdPDListChangeNodeState(_factory.Object));
            _factory.Setup(f => f.Commands.ResolveCommandParameterPDListChangeNodeState()).Returns(() => new CmdParamsPDListChangeNodeState());
            var list = new VMFPDList(_factory.Object, _system.Object);
            var node = list.PDList.Get(list.PDList.FindLocalNodePosition());

            node.CmdChangePDNodeState.Execute(node.CmdParamsChangePDNodeState);
            list.SelectedItem = list.PDList.Get(list.PDList.FindLocalNodePosition() + 1);

            Assert.Equal(ListNodeState.Expanded, node.NodeState);
            Assert.Equal("desk", list.SelectedItem.Name);
            Assert.Same(localPD, list.CmdParamsShowPDCard.Item);
            Assert.True(list.CmdShowPDCard.CanExecute(list.CmdParamsShowPDCard));

            node.CmdChangePDNodeState.Execute(node.CmdParamsChangePDNodeState);
            Assert.Equal(ListNodeState.Collapsed, node.NodeState);
            Assert.NotEqual(global::Types.PDList.PDListItemType.LocalPD, list.PDList.Get(list.PDList.FindLocalNodePosition() + 1)?.ItemType);
        }

        /// <summary>
        /// A remote PD made in the list shows under its kind, and one programmed is shown as the
        /// programming left it.
        /// </summary>
        [Fact]
        public async Task A_remote_PD_made_in_the_list_shows_under_its_kind_and_one_programmed_shows_as_programmed()
        {
            var wall = Mock.Of<IRemotePD>(p => p.ID == 1 && p.RemotePDType == RemotePDType.Wall && p.Name == "w1");
            var mobile = Mock.Of<IRemotePD>(p => p.ID == 2 && p.RemotePDType == RemotePDType.Mobile && p.Name == "m1");
            var programmed = Mock.Of<IRemotePD>(p => p.ID == 2 && p.RemotePDType == RemotePDType.Mobile && p.Name == "m1 programmed");
            var service = new Mock<IRemotePDsService>();
            service.Setup(s => s.GetRemotePDsSummaryByType()).Returns(Mock.Of<IRemotePDsSummaryByType>(s => s.WallPD == 1));
            service.Setup(s => s.GetRemotePDsRangeByType(RemotePDType.Wall, 1, 1)).Returns(Mock.Of<IRemotePDsRangeInformation>(r => r.RemotePDs == new List<IRemotePD> { wall }));
            service.Setup(s => s.CreateRemotePDAsync(RemotePDType.Mobile)).ReturnsAsync(mobile);
            service.Setup(s => s.ProgramRemotePDAsync(2, Option.None<string>(), false)).ReturnsAsync(Mock.Of<IRemotePDProgrammingResult>());
            _system.Setup(s => s.ServicesCache.RemotePDsService).Returns(service.Object);
            _system.Setup(s => s.System.IsImported).Returns(false);
            var actions = new RemotePDsActions(_factory.Object, _system.Object);
            _factory.Setup(f => f.Managers.ActionManager().SystemActions(_system.Object).RemotePDsActions).Returns(actions);
            _factory.Setup(f => f.Commands.ResolveCommandCreateRemotePDListItem()).Returns(new CmdCreateRemotePDListItem());
            _factory.Setup(f => f.Commands.ResolveCommandParameterCreateRemotePDListItem()).Returns(new CmdParamsCreateRemotePDListItem());
            var list = new VMFRemotePDList(_factory.Object);

            list.SelectedItem = list.Items.Single(i => i.RemotePDListItem.ItemType == RemotePDListItemType.RemoteMobilePD);
            await ((CmdBase)list.CmdCreateRemotePDListItem).ExecuteAsync(list.CmdParamsCreateRemotePDListItem);
            await actions.ProgramRemotePDAsync(programmed);

            Assert.Equal(new[] { "Wall PD", "w1", "Mobile PD", "m1 programmed" }, list.Items.Select(i => i.RemotePDListItem.Name));
            list.SelectedItem = list.Items[1];
            Assert.Same(wall, list.CmdParamsReprogramElement.Item);
        }

        /// <summary>
        /// The main menu opens the list whether a system is open or not.
        /// </summary>
        [Fact]
        public void The_remote_PD_list_opened_with_no_system_open_shows_its_empty_nodes_and_creates_none()
        {
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem).Returns((ISystemContext)null);
            _factory.Setup(f => f.Commands.ResolveCommandCreateRemotePDListItem()).Returns(new CmdCreateRemotePDListItem());
            _factory.Setup(f => f.Commands.ResolveCommandParameterCreateRemotePDListItem()).Returns(new CmdParamsCreateRemotePDListItem());

            var list = new VMFRemotePDList(_factory.Object);
            list.SelectedItem = list.Items[0];

            Assert.Equal(new[] { "Wall PD", "Mobile PD" }, list.Items.Select(i => i.RemotePDListItem.Name));
            Assert.False(list.CmdCreateRemotePDListItem.CanExecute(list.CmdParamsCreateRemotePDListItem));
        }
    }
}
