using System;
using System.Threading;
using System.Threading.Tasks;
using CustomExceptions.General.Transceivers;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.DataContainers.Others;
using Interfaces.Managers;
using Interfaces.Services;
using Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred;
using Managers.DataManager.DataContainers.SystemLoaders;
using MessagesManager.Messages.SystemLoader;
using Moq;
using Xunit;

namespace Backend.Tests.Managers
{
    /// <summary>
    /// No server operation serves the local PDs, so the transceiver holds no dispatcher for them.
    /// </summary>
    public class SystemLoaderTests
    {
        [Fact]
        public void A_system_opens_though_its_local_PDs_cannot_be_loaded()
        {
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock }.Object;
            var loaded = new ManualResetEventSlim();
            Action<EndLoadSystemSectionMessage> onSectionEnd = null;
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<EndLoadSystemSectionMessage>>())).Callback<Action<EndLoadSystemSectionMessage>>(a => onSectionEnd = a);
            messages.Setup(m => m.Send(It.IsAny<EndLoadSystemSectionMessage>())).Callback<EndLoadSystemSectionMessage>(m => onSectionEnd(m));
            messages.Setup(m => m.Send(It.IsAny<EndLoadSystemMessage>())).Callback(() => loaded.Set());
            var localPDs = new Mock<ILocalPDsService>();
            localPDs.Setup(s => s.LoadLocalPDs()).Returns(Task.FromException(new DispatcherNotLoadedException("LocalPDsDispatcher")));
            var services = new Mock<IServiceManager> { DefaultValue = DefaultValue.Mock };
            services.Setup(s => s.GetService<ILocalPDsService>(It.IsAny<ISystemContext>())).Returns(localPDs.Object);
            var cache = new Mock<IServicesCache> { DefaultValue = DefaultValue.Mock };
            cache.SetupAllProperties();
            var system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            system.Setup(s => s.ServicesCache).Returns(cache.Object);

            new CLIQGoSystemStandardSystemLoader(services.Object, messages.Object, system.Object).BeginLoadSystem();

            Assert.True(loaded.Wait(10000));
            localPDs.Verify(s => s.LoadLocalPDs());
        }

        /// <summary>
        /// A load that finds no dispatcher leaves the container as it was, so the next read fails
        /// the same way instead of waiting for a load that never started.
        /// </summary>
        [Fact]
        public void A_local_PD_load_without_a_dispatcher_leaves_nothing_to_wait_for()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Communications.GenerateTransceiver().LocalPDsDispatcher).Throws(new DispatcherNotLoadedException("LocalPDsDispatcher"));
            var container = new DeferredLocalPDsEntityContainer(factory.Object) { SystemContext = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock }.Object };

            var loads = Task.Run(async () =>
            {
                await Assert.ThrowsAsync<DispatcherNotLoadedException>(container.LoadLocalPDsAsync);
                await Assert.ThrowsAsync<DispatcherNotLoadedException>(container.LoadLocalPDsAsync);
            });

            Assert.True(loads.Wait(10000));
        }
    }
}
