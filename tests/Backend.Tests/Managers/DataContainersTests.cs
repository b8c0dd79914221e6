using System.Threading.Tasks;
using CustomExceptions.DataManager;
using CustomExceptions.Managers.DataManager.ChangeTracker;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.DataContainers;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred;
using Managers.DataManager.DataContainers.Specifics;
using Moq;
using Types.Entities.Systems;
using Xunit;
using DataManagerClass = Managers.DataManager.DataManager;

namespace Backend.Tests.Managers
{
    public class DataContainersTests
    {
        private static Mock<ISystemContext> SystemContext(int idInstallation, int idSystem)
        {
            var context = new Mock<ISystemContext>();
            context.As<IPendingChangesIndicator>().SetupProperty(c => c.PendingChanges);
            context.Setup(c => c.System.ID).Returns(idSystem);
            context.Setup(c => c.System.Installation.ID).Returns(idInstallation);
            return context;
        }

        [Fact]
        public void DataManagerFindsSharedContainersByInterfaceAndSystemContainersOnlyUntilDestroyed()
        {
            var factory = new Mock<IClassFactory>();
            var entityContainer = new Mock<IAAKeysEntityContainer>();
            factory.Setup(f => f.Containers.EntityContainers.Resolve<IAAKeysEntityContainer>()).Returns(entityContainer.Object);
            var manager = new DataManagerClass(factory.Object);

            manager.AddDataContainer<IAAKeysDataContainer>(new AAKeysDataContainer(factory.Object));
            var aaKeys = manager.GetDataContainer<IAAKeysDataContainer>();
            Assert.Same(entityContainer.Object, aaKeys.GetEntityContainer<IAAKeysEntityContainer>());
            Assert.Null(manager.GetDataContainer<IBackupsDataContainer>());

            aaKeys.ClearData();
            entityContainer.Verify(e => e.ClearData());
            Assert.Throws<DataContainerNotFoundException>(() => aaKeys.GetEntityContainer<IAAKeysEntityContainer>());

            var context = SystemContext(1, 5);
            var systemContainer = new Mock<IDataContainer>();
            manager.AddDataContainer(systemContainer.Object, context.Object);
            manager.DestroyDataContainerForSystem(context.Object);
            systemContainer.Verify(c => c.ClearData());
            Assert.Throws<DataContainerNotFoundForSystemException>(() => manager.DestroyDataContainerForSystem(context.Object));
        }

        [Fact]
        public void SystemContainersAreMadeOnlyForCLIQSystemsAndLinkedToTheirContext()
        {
            var goContainer = new Mock<ICLIQGoSystemDataContainer>();
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Containers.DataContainers.ResolveDataContainer<ICLIQGoSystemDataContainer>()).Returns(goContainer.Object);
            var manager = new DataManagerClass(factory.Object);
            var context = SystemContext(1, 5);
            context.SetupProperty(c => c.DataContainer);
            var system = new Mock<ISystem>();

            system.Setup(s => s.SystemType).Returns(SystemType.Mechanical);
            Assert.Throws<DataContainerCannotBeCreatedForSystemTypeException>(() => manager.PrepareDataContainerForSystem(system.Object, context.Object));

            system.Setup(s => s.SystemType).Returns(SystemType.CLIQGo);
            Assert.Same(goContainer.Object, manager.PrepareDataContainerForSystem(system.Object, context.Object));
            Assert.Same(goContainer.Object, context.Object.DataContainer);
            goContainer.VerifySet(c => c.SystemContext = context.Object);
        }

        [Fact]
        public async Task DeferredEditsAreSentOnSaveAndMarkTheSystemAsChanged()
        {
            var key = new Mock<IMechanicalKey>();
            key.SetupProperty(k => k.ID, 7);
            key.SetupProperty(k => k.Deleted, true);
            var list = new Mock<IEntityList<IMechanicalKey>>();
            list.Setup(l => l.GetByID(7)).Returns(key.Object);
            var dispatcher = new Mock<IMechanicalKeysTransceiverDispatcher>();
            dispatcher.Setup(d => d.UpdateMechanicalKeyAsync(key.Object)).Returns(Task.FromResult(0));
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Entities.GenerateEntityList<IMechanicalKey>()).Returns(list.Object);
            factory.Setup(f => f.General.Communications.GenerateTransceiver().MechanicalKeysDispatcher).Returns(dispatcher.Object);
            var context = SystemContext(1, 5);
            var container = new DeferredMechanicalKeysEntityContainer(factory.Object) { SystemContext = context.Object };

            await container.SetKeyAsNotDeletedAsync(key.Object);
            await container.SetKeyAsNotDeletedAsync(key.Object);

            Assert.False(key.Object.Deleted);
            Assert.True(context.Object.PendingChanges);
            Assert.True(container.AreTherePendingChanges());
            dispatcher.Verify(d => d.UpdateMechanicalKeyAsync(It.IsAny<IMechanicalKey>()), Times.Never);

            await container.SavePendingChanges();
            dispatcher.Verify(d => d.UpdateMechanicalKeyAsync(key.Object), Times.Once);
            Assert.False(container.AreTherePendingChanges());
        }

        [Fact]
        public async Task ChangesOfOneEntityAreMergedAndImpossibleSequencesRejected()
        {
            var positions = new System.Collections.Generic.Dictionary<int, IMechanicalPosition>();
            IMechanicalPosition Position(int id)
            {
                var p = new Mock<IMechanicalPosition>();
                p.SetupProperty(x => x.ID, id);
                p.SetupProperty(x => x.Deleted);
                return positions[id] = p.Object;
            }
            var list = new Mock<IEntityList<IMechanicalPosition>>();
            list.Setup(l => l.GetByID(It.IsAny<int>())).Returns((int id) => positions[id]);
            list.Setup(l => l.TryToGetByID(It.IsAny<int>())).Returns((int id) => positions[id]);
            var dispatcher = new Mock<IMechanicalPositionsTransceiverDispatcher>(MockBehavior.Strict);
            dispatcher.Setup(d => d.CreateMechanicalPositionAsync(It.IsAny<IMechanicalPosition>())).Returns(Task.FromResult(0));
            dispatcher.Setup(d => d.DeleteMechanicalPositionAsync(1, 5, It.IsAny<int>())).Returns(Task.FromResult(0));
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Entities.GenerateEntityList<IMechanicalPosition>()).Returns(list.Object);
            factory.Setup(f => f.General.Communications.GenerateTransceiver().MechanicalPositionsDispatcher).Returns(dispatcher.Object);
            var container = new DeferredMechanicalPositionsEntityContainer(factory.Object) { SystemContext = SystemContext(1, 5).Object };

            IMechanicalPosition added = Position(1), addedThenDeleted = Position(2), updatedThenDeleted = Position(3);
            await container.CreateMechanicalPositionAsync(added);
            await container.UpdateMechanicalPositionAsync(added);
            await container.CreateMechanicalPositionAsync(addedThenDeleted);
            await container.DeleteMechanicalPositionAsync(addedThenDeleted);
            await container.SetMechanicalPositionAsDeletedAsync(updatedThenDeleted);
            await container.DeleteMechanicalPositionAsync(updatedThenDeleted);

            await Assert.ThrowsAsync<ChangeTrackerOperationNotAllowedException>(() => container.UpdateMechanicalPositionAsync(updatedThenDeleted));
            await Assert.ThrowsAsync<ChangeTrackerOperationNotAllowedException>(() => container.CreateMechanicalPositionAsync(added));

            await container.SavePendingChanges();
            dispatcher.Verify(d => d.CreateMechanicalPositionAsync(added), Times.Once);
            dispatcher.Verify(d => d.DeleteMechanicalPositionAsync(1, 5, 3), Times.Once);
            dispatcher.VerifyNoOtherCalls();
        }

        [Fact]
        public async Task PositionsAreFetchedOnceWhileLoadingAndAgainAfterAFailedFetch()
        {
            var list = new Mock<IEntityList<IMechanicalPosition>>().Object;
            var pending = new TaskCompletionSource<IEntityList<IMechanicalPosition>>();
            var dispatcher = new Mock<IMechanicalPositionsTransceiverDispatcher>();
            dispatcher.SetupSequence(d => d.GetAllMechanicalPositionsByIDSystemAsync(1, 5))
                .Returns(Task.FromException<IEntityList<IMechanicalPosition>>(new System.TimeoutException()))
                .Returns(pending.Task);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Communications.GenerateTransceiver().MechanicalPositionsDispatcher).Returns(dispatcher.Object);
            var container = new DeferredMechanicalPositionsEntityContainer(factory.Object) { SystemContext = SystemContext(1, 5).Object };

            await Assert.ThrowsAsync<System.TimeoutException>(() => container.LoadMechanicalPositionsAsync());
            Task first = container.LoadMechanicalPositionsAsync();
            Task second = container.LoadMechanicalPositionsAsync();
            pending.SetResult(list);
            await Task.WhenAll(first, second);
            await container.LoadMechanicalPositionsAsync();

            Assert.Same(list, container.DataList);
            dispatcher.Verify(d => d.GetAllMechanicalPositionsByIDSystemAsync(1, 5), Times.Exactly(2));
        }

        [Fact]
        public async Task SystemCountersHandOutEachValueOnceAndAreSavedOnce()
        {
            var counters = new Mock<ISystemCounters>();
            counters.SetupProperty(c => c.NextIDMechanicalKey, 40);
            var dispatcher = new Mock<ISystemCountersTransceiverDispatcher>();
            dispatcher.Setup(d => d.GetSystemCountersByIDAsync(1, 5)).Returns(Task.FromResult(counters.Object));
            dispatcher.Setup(d => d.UpdateSystemCountersAsync(counters.Object)).Returns(Task.FromResult(0));
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Communications.GenerateTransceiver().SystemCountersDispatcher).Returns(dispatcher.Object);
            var context = SystemContext(1, 5);
            var container = new DeferredSystemCountersEntityContainer(factory.Object) { SystemContext = context.Object };

            Assert.Equal(40, await container.GetNextIDMechanicalKeyAsync());
            Assert.Equal(41, await container.GetNextIDMechanicalKeyAsync());
            Assert.True(container.AreTherePendingChanges());
            Assert.True(context.Object.PendingChanges);

            await container.SavePendingChanges();
            await container.SavePendingChanges();
            Assert.Equal(42, counters.Object.NextIDMechanicalKey);
            dispatcher.Verify(d => d.GetSystemCountersByIDAsync(1, 5), Times.Once);
            dispatcher.Verify(d => d.UpdateSystemCountersAsync(counters.Object), Times.Once);
        }
    }
}
