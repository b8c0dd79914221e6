using Backend.Tests.Collections;
using CustomExceptions.UIModel.OpenedSystemsCollection;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Moq;
using UIModel.Systems;
using Xunit;

namespace Backend.Tests.UIModel
{
    public class OpenedSystemsCollectionTests
    {
        private static ISystemContext Context(int id)
        {
            var system = new Mock<ISystem>();
            system.SetupGet(s => s.ID).Returns(id);
            var context = new Mock<ISystemContext>();
            context.SetupGet(c => c.System).Returns(system.Object);
            return context.Object;
        }

        [Fact]
        public void OpensEachSystemOnceAndKeepsAnActiveOneUntilTheLastCloses()
        {
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<ISystemContext>()).Returns(new PlainCollection<ISystemContext>());
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            factory.Setup(f => f.Managers.MessageManager()).Returns(new Mock<IMessageManager>().Object);
            var opened = new OpenedSystemsCollection(factory.Object);
            var first = Context(1);
            var second = Context(2);

            opened.AddSystem(first);
            opened.AddSystem(second, false);
            Assert.Same(first, opened.ActiveSystem);
            Assert.Throws<SystemIsAlreadyAddedInSystemsOpenedCollectionException>(() => opened.AddSystem(Context(1)));
            Assert.Same(second, opened.GetSystemContextByIDSystem(2));
            Assert.Throws<SystemNotFoundInSystemsOpenedCollectionException>(() => opened.GetSystemContextByIDSystem(3));

            // Closing the active system makes the first one left active.
            opened.RemoveSystem(first);
            Assert.Same(second, opened.ActiveSystem);
            opened.RemoveSystem(second);
            Assert.Null(opened.ActiveSystem);
            Assert.Throws<SystemInSystemsOpenedCollectionNotFoundException>(() => opened.RemoveSystem(second));
        }
    }
}
