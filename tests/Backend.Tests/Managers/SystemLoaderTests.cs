using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred;
using Managers.DataManager.DataContainers.SystemLoaders;
using MechanicalPositionServices;
using MessagesManager.Messages.SystemLoader;
using Moq;
using Transceivers.Online.Dispatchers;
using Types.DataContainers.SystemLoaders;
using Xunit;

namespace Backend.Tests.Managers
{
    public class SystemLoaderTests
    {
        /// <summary>
        /// No contract offers the mechanical positions: their section is left unloaded, the system
        /// still opens, and a later load asks the dispatcher again.
        /// </summary>
        [Fact]
        public async Task ASystemOpensWithoutTheMechanicalPositionsNoServerOperationServes()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Communications.GenerateTransceiver().MechanicalPositionsDispatcher).Returns(new MechanicalPositionsOnlineDispatcher(factory.Object));
            var context = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.LoaderProgress.DetailedStatus).Returns(Mock.Of<Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker.ISystemLoaderProgressTrackerDetailed>());
            Mock.Get(context.Object.LoaderProgress.DetailedStatus).SetupAllProperties();
            context.Setup(c => c.ServicesCache).Returns(Mock.Of<Interfaces.DataContainers.Others.IServicesCache>());
            Mock.Get(context.Object.ServicesCache).SetupAllProperties();
            var container = new DeferredMechanicalPositionsEntityContainer(factory.Object) { SystemContext = context.Object };
            context.Setup(c => c.DataContainer.GetEntityContainer<IMechanicalPositionsEntityContainer>()).Returns(container);
            var positions = new MechanicalPositionsService(factory.Object, context.Object);
            var services = new Mock<IServiceManager> { DefaultValue = DefaultValue.Mock };
            services.Setup(s => s.GetService<IMechanicalPositionsService>(context.Object)).Returns(positions);

            Action<EndLoadSystemSectionMessage> onSectionEnd = null;
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<EndLoadSystemSectionMessage>>())).Callback((Action<EndLoadSystemSectionMessage> a) => onSectionEnd = a);
            messages.Setup(m => m.Send(It.IsAny<EndLoadSystemSectionMessage>())).Callback((EndLoadSystemSectionMessage m) => onSectionEnd(m));
            var loader = new MechanicalSystemStandardSystemLoader(services.Object, messages.Object, context.Object);

            loader.BeginLoadSystem();
            var clock = Stopwatch.StartNew();
            while (loader.ProgressTracker.LoadedStatus != SystemLoadedStatus.Loaded && clock.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(10);
            }

            Assert.Equal(SystemLoadedStatus.Loaded, loader.ProgressTracker.LoadedStatus);
            Assert.Equal(SystemLoaderSectionStatus.NotReady, context.Object.LoaderProgress.DetailedStatus.MechanicalPositions);
            Assert.Equal(SystemLoaderSectionStatus.Ready, context.Object.LoaderProgress.DetailedStatus.MechanicalKeys);
            await Assert.ThrowsAsync<NotSupportedException>(() => positions.LoadMechanicalPositions());
        }
    }
}
