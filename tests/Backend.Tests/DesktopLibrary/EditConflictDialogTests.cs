using DesktopLibrary.Dialogs;
using Heimdal.ClassFactories.Parts;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.UI.EditConflict;
using IoCContainer;
using System.Linq;
using MessagesManager.Messages.Dialogs;
using Moq;
using Types.Entities.General;
using Types.Views;
using Xunit;

namespace Backend.Tests.DesktopLibrary
{
    [Collection("IoC")]
    public class EditConflictDialogTests
    {
        [Fact]
        public void TheConflictViewGetsBothValuesOfTheConflict()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent<IEditConflictItem, EditConflictItem>().Instanced(InstancingMode.Instanced);
            var messages = new Mock<IMessageManager>();
            ShowEditConflictDialogViewMessage shown = null;
            messages.Setup(m => m.Process(It.IsAny<ShowEditConflictDialogViewMessage>())).Callback((ShowEditConflictDialogViewMessage m) => shown = m);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            factory.Setup(f => f.UI).Returns(new ClassFactoryUI());

            new EditConflictDialog(factory.Object).ShowEditConflict(EntityType.User, "Ann", 3, "stored", "mine");

            IEditConflictItem item = shown.EditConflictItem;
            Assert.Equal(ViewType.EditConflictView, item.ViewType);
            Assert.Equal("Ann", item.EntityIdentifier);
            Assert.Equal(new[] { "mine", "stored" }, new[] { item.CurrentValue, item.DestinyValue }.OrderBy(v => v));
            Assert.Equal(3, item.IDField);
            Assert.True(item.ShowCancelButton);
            IoC.UnregisterAllComponents();
        }
    }
}
