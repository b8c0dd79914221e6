using System;
using System.Threading.Tasks;
using Commands.Base;
using Commands.KeyList;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.Commands;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.Cylinder;
using Messages.CylinderList;
using MessagesManager.Messages.CylinderList;
using Moq;
using Optional;
using Types.General;
using ViewModels.Cylinder;
using ViewModels.Frames.CylinderList;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// What the cylinder lists and the cylinder card hand to the cylinder actions of their system.
    /// </summary>
    [Collection("IoC")]
    public class CylinderListTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<ICylindersActions> _actions = new Mock<ICylindersActions>();
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();
        private readonly Mock<ISystemContext> _system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };

        public CylinderListTests()
        {
            _factory.Setup(f => f.Managers.ActionManager().SystemActions(_system.Object).CylindersActions).Returns(_actions.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages.Object);
            _factory.Setup(f => f.Commands.ResolveCommand<CmdShowCylinderCard>()).Returns(new CmdShowCylinderCard());
            CmdBase.WPFCommandManager = Mock.Of<IWPFCommandManager>();
            _actions.Setup(a => a.CreateCylinderAsync()).Returns(Task.CompletedTask);
            _actions.Setup(a => a.DeleteCylinderAsync(It.IsAny<int>())).Returns(Task.CompletedTask);
        }

        private static ICylinder Cylinder(int id, string name)
        {
            var cylinder = new Mock<ICylinder>();
            cylinder.Setup(c => c.ID).Returns(id);
            cylinder.SetupProperty(c => c.Name, name);
            return cylinder.Object;
        }

        [Fact]
        public void InACliqGoSystemTheListProgramsTheSelectedCylindersFirstSide()
        {
            _system.Setup(s => s.System.SystemType).Returns(global::Types.Entities.Systems.SystemType.CLIQGo);
            _factory.Setup(f => f.Commands.ResolveCommand<global::Commands.Programming.CmdShowCLIQGoCylinderProgrammingCard>()).Returns(new global::Commands.Programming.CmdShowCLIQGoCylinderProgrammingCard());
            _factory.Setup(f => f.Managers.ServiceManager().GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>().Systems.OpenedSystems.ActiveSystem).Returns(_system.Object);
            CmdBase.ClassFactory = _factory.Object;
            var list = new Mock<IListViewModel> { DefaultValue = DefaultValue.Mock };
            var commands = new CylinderListCommands(_factory.Object, _system.Object, list.Object, global::Types.Views.FrameType.CylinderList);
            var cylinder = new Mock<ICylinder> { DefaultValue = DefaultValue.Mock }.Object;

            Mock.Get(list.Object.DataSource).Setup(d => d.SelectedItem).Returns(new CylinderListItemViewModel(cylinder));
            Mock.Get(list.Object.DataSource).Raise(d => d.SelectedItemChanged += null, EventArgs.Empty);
            commands.CmdProgram.Execute(commands.CmdParamsProgram);

            _actions.Verify(a => a.ProgramCylinderSideAsync(cylinder, global::Types.Programming.ProgrammingCylinderSide.ASide, false), Times.Once());
        }

        [Fact]
        public async Task TheCardPutsBackAFieldTheServerRefuses()
        {
            Action<ShowSimpleCylinderCardInListMessage> show = null;
            _messages.Setup(m => m.Subscribe(It.IsAny<Action<ShowSimpleCylinderCardInListMessage>>())).Callback((Action<ShowSimpleCylinderCardInListMessage> a) => show = a);
            Action<CylinderFieldCancelUpdateMessage> refused = null;
            _messages.Setup(m => m.Subscribe(It.IsAny<Action<CylinderFieldCancelUpdateMessage>>())).Callback((Action<CylinderFieldCancelUpdateMessage> a) => refused = a);
            var cylinder = Cylinder(4, "a");
            var card = new VMCylinderCard(_factory.Object, Option.None<IContextOptionCommand>(), Mock.Of<ICylindersService>(s => s.GetCylinderByID(4) == cylinder), _system.Object);
            show(new ShowSimpleCylinderCardInListMessage(4, UIBehaviour.RefreshFrame));
            var name = card.Fields[CylinderField.Name];
            _actions.Setup(a => a.SetCylinderFieldAsync(cylinder, 4, 1, "a", "c")).Callback(() => refused(new CylinderFieldCancelUpdateMessage(1, "a"))).ThrowsAsync(new InvalidOperationException());

            name.NewValue = "c";
            await ((CmdBase)card.CmdUpdateField).ExecuteAsync(name);
            Assert.Equal(("a", "a"), (cylinder.Name, (string)card.Fields[CylinderField.Name].NewValue));
        }
    }
}
