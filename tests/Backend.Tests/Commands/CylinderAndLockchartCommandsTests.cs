using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Commands.Base;
using Commands.CmdParameters.Fields;
using Commands.KeyList;
using Commands.Lockchart;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Moq;
using Types.Views;
using Xunit;

namespace Backend.Tests.Commands
{
    /// <summary>
    /// The commands that open the cylinder lists and the lock chart of the active system, and the
    /// edit of a mechanical position, as the configuration registers them for the class factory.
    /// </summary>
    [Collection("IoC")]
    public class CylinderAndLockchartCommandsTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IActionManager> _actions = new Mock<IActionManager> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<ISystemContext> _active = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };

        public CylinderAndLockchartCommandsTests()
        {
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.Systems.OpenedSystems.ActiveSystem).Returns(_active.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context.Object);
            _factory.Setup(f => f.Managers.ActionManager()).Returns(_actions.Object);
            CmdBase.ClassFactory = _factory.Object;
        }

        [Fact]
        public void TheConfiguredCommandsAskForTheGroupedOrPlainCylinderListAndTheLockchart()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var commands = doc.GetElementsByTagName("Command").Cast<XmlElement>().Select(c => c.InnerText).ToList();
            foreach (Type command in new[] { typeof(CmdShowCylinderList), typeof(CmdShowCylinderCard), typeof(CmdShowLockchart), typeof(FlipLockchartCommand), typeof(CmdShowHideMechanicalPositions), typeof(CmdUpdateMechPosField) })
            {
                Assert.Contains(command.Name, commands);
            }

            _active.Setup(c => c.System.CylinderGroupsEnabled).Returns(true);
            new CmdShowCylinderList().Execute(null);
            _active.Setup(c => c.System.CylinderGroupsEnabled).Returns(false);
            new CmdShowCylinderList().Execute(null);
            _active.Setup(c => c.System.SystemType).Returns(global::Types.Entities.Systems.SystemType.CliqGo);
            new CmdShowLockchart().Execute(null);

            var customization = Mock.Get(_actions.Object.CustomizationActions);
            customization.Verify(a => a.ShowFrame(FrameType.CylinderGroups), Times.Once());
            customization.Verify(a => a.ShowFrame(FrameType.CylinderList), Times.Once());
            customization.Verify(a => a.ShowFrame(FrameType.Lockchart), Times.Once());
        }

        [Fact]
        public void AnEditedMechanicalPositionWaitsInTheActiveSystemsChangesUntilItIsSaved()
        {
            var positions = new Mock<IMechanicalPositionsService>();
            positions.Setup(s => s.UpdateMechanicalPositionAsync(It.IsAny<IMechanicalPosition>())).Returns(Task.CompletedTask);
            _active.Setup(c => c.ServicesCache.MechanicalPositionsService).Returns(positions.Object);
            _active.SetupProperty(c => c.PendingChanges, false);
            var position = Mock.Of<IMechanicalPosition>();

            new CmdUpdateMechPosField().Execute(new CmdParamsUpdateEntityField { ID = "3;", IDField = 1, OldValue = "a", NewValue = "b", Entity = position });

            positions.Verify(s => s.UpdateMechanicalPositionAsync(position), Times.Once());
            Assert.True(_active.Object.PendingChanges);
        }
    }
}
