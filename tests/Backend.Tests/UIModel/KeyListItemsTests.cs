using Backend.Tests.Collections;
using Heimdal.ClassFactories.Parts;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.UI.KeyList;
using IoCContainer;
using MessagesManager.Messages.KeyList;
using Moq;
using UIModel.KeyList;
using Xunit;

namespace Backend.Tests.UIModel
{
    [Collection("IoC")]
    public class KeyListItemsTests
    {
        [Fact]
        public void KeysGoAfterTheirGroupAndOnlyAcceptedKeysAreMarked()
        {
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<IKeyListItem>()).Returns(() => new PlainCollection<IKeyListItem>());
            var messages = new Mock<IMessageManager>();
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = factory.Object;
            IoC.RegisterComponent<IKeyListItems, KeyListItems>().Instanced(InstancingMode.Instanced);
            IKeyListItems list = new ClassFactoryUI().GenerateKeyListItems();
            IoC.UnregisterAllComponents();
            var accepted = Mock.Of<ICLIQProgrammingInformation>();
            list.CanMarkToProgramElements = info => info == accepted;
            var firstGroup = list.AddKeyGroup(Mock.Of<IKeyGroup>(g => g.ID == 1 && g.IDSystem == 7));
            var secondGroup = list.AddKeyGroup(Mock.Of<IKeyGroup>(g => g.ID == 2 && g.IDSystem == 7));

            var key = list.InsertElectronicKey(list.GetElectronicKeyInsertPosition(firstGroup), Mock.Of<IElectronicKey>(k => k.ID == 5 && k.IDSystem == 7 && k.CLIQProgrammingInformation == accepted));
            var other = list.InsertElectronicKey(list.GetElectronicKeyInsertPosition(key), Mock.Of<IElectronicKey>(k => k.ID == 6 && k.IDSystem == 7));

            Assert.Equal(new[] { firstGroup, key, other, secondGroup }, list.Data);
            Assert.Equal(4, list.GetKeyGroupInsertPosition(firstGroup));
            Assert.Equal(5, list.GetKeyGroupInsertPosition(null));
            Assert.Equal(-1, list.GetElectronicKeyInsertPosition(null));
            Assert.Same(key, list.GetElectronicKeyListItem(Mock.Of<IElectronicKey>(k => k.ID == 5 && k.IDSystem == 7)));
            Assert.Null(list.GetKeyGroupListItem(Mock.Of<IKeyGroup>(g => g.ID == 5 && g.IDSystem == 7)));

            // Groups, and keys the predicate refuses, stay unmarked; a key the user unmarks is remembered.
            firstGroup.SelectedToProgram = true;
            other.SelectedToProgram = true;
            key.SelectedToProgram = true;
            Assert.False(firstGroup.SelectedToProgram);
            Assert.False(other.SelectedToProgram);
            Assert.True(key.SelectedToProgram);
            key.SelectedToProgram = false;
            Assert.Equal(new[] { 5 }, list.ElecKeysUnselectedToProgram);
            messages.Verify(m => m.Send(It.Is<ElecKeySelectedToProgramMessage>(msg => msg.Key == key)), Times.Exactly(2));
        }
    }
}
