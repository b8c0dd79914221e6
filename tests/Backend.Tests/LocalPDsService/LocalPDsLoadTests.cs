using System;
using System.Threading;
using System.Threading.Tasks;
using CustomExceptions.General.Transceivers;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.DataContainers.Others;
using Interfaces.Managers;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred;
using Managers.DataManager.DataContainers.SystemLoaders;
using MessagesManager.Messages.SystemLoader;
using Moq;
using Xunit;

namespace Backend.Tests.LocalPDsService
{
    /// <summary>
    /// No server operation serves the local PDs, so the transceiver holds no dispatcher for them.
    /// </summary>
    public class LocalPDsLoadTests
    {
        private static DeferredLocalPDsEntityContainer Container(Mock<ISystemContext> system)
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Communications.GenerateTransceiver().LocalPDsDispatcher).Throws(new DispatcherNotLoadedException("LocalPDsDispatcher"));
            return new DeferredLocalPDsEntityContainer(factory.Object) { SystemContext = system.Object };
        }

        [Fact]
        public void A_system_opens_though_its_local_PDs_cannot_be_loaded()
        {
            var loaded = new ManualResetEventSlim();
            Action<EndLoadSystemSectionMessage> onSectionEnd = null;
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<EndLoadSystemSectionMessage>>())).Callback<Action<EndLoadSystemSectionMessage>>(a => onSectionEnd = a);
            messages.Setup(m => m.Send(It.IsAny<EndLoadSystemSectionMessage>())).Callback<EndLoadSystemSectionMessage>(m => onSectionEnd(m));
            messages.Setup(m => m.Send(It.IsAny<EndLoadSystemMessage>())).Callback(() => loaded.Set());
            var cache = new Mock<IServicesCache> { DefaultValue = DefaultValue.Mock };
            cache.SetupAllProperties();
            var system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            system.Setup(s => s.ServicesCache).Returns(cache.Object);
            system.Setup(s => s.DataContainer.GetEntityContainer<ILocalPDsEntityContainer>()).Returns(Container(system));
            var services = new Mock<IServiceManager> { DefaultValue = DefaultValue.Mock };
            services.Setup(s => s.GetService<ILocalPDsService>(system.Object)).Returns(new global::LocalPDsService.LocalPDsService(Mock.Of<IClassFactory>(), system.Object));

            new CLIQGoSystemStandardSystemLoader(services.Object, messages.Object, system.Object).BeginLoadSystem();

            Assert.True(loaded.Wait(10000));
            Assert.IsType<global::LocalPDsService.LocalPDsService>(cache.Object.LocalPDsService);
        }

        /// <summary>
        /// A load that finds no dispatcher leaves the container as it was, so the next one fails
        /// the same way instead of waiting for a load that never started.
        /// </summary>
        [Fact]
        public void A_local_PD_load_without_a_dispatcher_leaves_nothing_to_wait_for()
        {
            var container = Container(new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock });

            var loads = Task.Run(async () =>
            {
                await Assert.ThrowsAsync<DispatcherNotLoadedException>(container.LoadLocalPDsAsync);
                await Assert.ThrowsAsync<DispatcherNotLoadedException>(container.LoadLocalPDsAsync);
            });

            Assert.True(loads.Wait(10000));
        }
    }
}
