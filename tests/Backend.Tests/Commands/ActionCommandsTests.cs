using System.Threading.Tasks;
using Actions;
using Commands.Base;
using Commands.CmdParameters.Lists.RemotePDList;
using Commands.CmdParameters.Fields;
using Commands.CmdParameters.General;
using Commands.CmdParameters.RemotePD;
using Commands.Dialogs;
using Commands.ElectronicProducts.Downloaders;
using Commands.RemotePDList;
using Interfaces.ClassFactory;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.Services;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;
using Types.Entities.Systems;
using Interfaces.UI.RemotePD;
using MessagesManager.Messages.Dialogs;
using Moq;
using Types.Entities.ElectronicProducts;
using Types.UI;
using Types.Views;
using Xunit;

namespace Backend.Tests.Commands
{
    /// <summary>
    /// The commands brought in with the action sets: closing a view, remote PD list nodes and the
    /// downloader field edit.
    /// </summary>
    [Collection("IoC")]
    public class ActionCommandsTests
    {
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();

        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };

        public ActionCommandsTests()
        {
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages.Object);
            CmdBase.ClassFactory = _factory.Object;
        }

        [Fact]
        public void CloseViewClosesTheViewItsParametersName()
        {
            var cmd = new CmdCloseView();

            cmd.Execute(new CmdParamsCloseView { ViewType = ViewType.OpenSystemByOrderIdCard });
            cmd.Execute(null);

            _messages.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.OpenSystemByOrderIdCard)), Times.Once);
            _messages.Verify(m => m.Send(It.IsAny<CloseViewMessage>()), Times.Once);
        }

        [Fact]
        public void RemotePDNodeOpensWhenClosedAndClosesWhenOpen()
        {
            var item = new Mock<IRemotePDListItem>();
            item.SetupProperty(i => i.NodeState, ListNodeState.Close);
            var node = new Mock<IRemotePDListItemMultiLevel>();
            node.Setup(n => n.RemotePDListItem).Returns(item.Object);
            var parameters = new CmdParamsRemotePDListChangeNodeState { RemotePDListItemMultiLevel = node.Object };
            var cmd = new CmdRemotePDListChangeNodeState();

            cmd.Execute(parameters);
            Assert.Equal(ListNodeState.Open, item.Object.NodeState);
            cmd.Execute(parameters);
            Assert.Equal(ListNodeState.Close, item.Object.NodeState);
            Assert.False(cmd.CanExecute(new CmdParamsRemotePDListChangeNodeState()));
        }

        [Fact]
        public void DownloaderNameMayNotBeEmptiedNorSetToItsOwnValue()
        {
            var cmd = new CmdUpdateDownloaderField();
            CmdParamsUpdateEntityField Edit(object oldValue, object newValue) =>
                new CmdParamsUpdateEntityField { ID = "1;2", IDField = (int)IDFieldDownloader.Name, OldValue = oldValue, NewValue = newValue };

            Assert.False(cmd.OnCanExecute(Edit("a", "")));
            Assert.False(cmd.OnCanExecute(Edit("a", "a")));
            Assert.True(cmd.OnCanExecute(Edit("a", "b")));
        }
    

        private static IRemotePDListItemMultiLevel Selected(RemotePDListItemType type)
        {
            var node = new Mock<IRemotePDListItemMultiLevel>();
            node.Setup(n => n.RemotePDListItem.ItemType).Returns(type);
            return node.Object;
        }

        [Fact]
        public async Task NewRemotePDIsOfTheSelectedNodeOrItemKindAndGoesToTheSystemsList()
        {
            var remotePDs = new Mock<IRemotePDsService>();
            var context = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.System.SystemType).Returns(SystemType.Standard);
            context.Setup(c => c.ServicesCache.RemotePDsService).Returns(remotePDs.Object);
            _factory.Setup(f => f.Actions.GenerateStandardCLIQSystemActions(context.Object)).Returns(new global::Actions.System.StandardCLIQSystemActions(_factory.Object, context.Object));
            _factory.Setup(f => f.Managers.ActionManager()).Returns(new ActionManager(_factory.Object));
            var cmd = new CmdCreateRemotePDListItem();

            await cmd.ExecuteAsync(new CmdParamsCreateRemotePDListItem { SystemContext = context.Object, SelectedItem = Selected(RemotePDListItemType.RemoteWallPD) });
            await cmd.ExecuteAsync(new CmdParamsCreateRemotePDListItem { SystemContext = context.Object, SelectedItem = Selected(RemotePDListItemType.DongleMobilePD) });

            remotePDs.Verify(r => r.CreateRemotePDAsync(RemotePDType.Wall), Times.Once);
            remotePDs.Verify(r => r.CreateRemotePDAsync(RemotePDType.Mobile), Times.Once);
            Assert.False(cmd.CanExecute(new CmdParamsCreateRemotePDListItem { SystemContext = context.Object, SelectedItem = Selected(RemotePDListItemType.Session) }));
        }
    }
}
