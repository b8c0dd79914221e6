using System.Threading;
using Actions.Utils;
using CLIQAPI.Types.Diagnostics;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.Actions
{
    public class CLIQAPIControllerTests
    {
        private static CLIQAPIController Controller(CLIQAPIElementIdentityExtended cylinder)
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.ServiceManager().GetService<ICLIQAPIService>().GetCylinderElementIdentity()).Returns(cylinder);
            return new CLIQAPIController(factory.Object);
        }

        [Fact]
        public void CylinderWatchRaisesInsertedWithTheIdentityTheDeviceReports()
        {
            var identity = new CLIQAPIElementIdentityExtended { CYMENEX = "C1" };
            var controller = Controller(identity);
            var done = new ManualResetEventSlim();
            CLIQAPIElementIdentityExtended seen = null;
            controller.OnCylinderIsInserted += (s, e) => { seen = e.CLIQAPIElementIdentityExtended; done.Set(); };

            controller.RaiseAnEventWhenCylinderIsInserted();

            Assert.True(done.Wait(5000));
            Assert.Same(identity, seen);
        }

        [Fact]
        public void CancelledRemovalWatchReportsACancelByTheUser()
        {
            var controller = Controller(new CLIQAPIElementIdentityExtended());
            var done = new ManualResetEventSlim();
            CanceledEventArgs cancel = null;
            var removed = false;
            controller.OnCylinderIsRemoved += s => removed = true;
            controller.OnCanceledCylinderIsRemoved += (s, e) => { cancel = e; done.Set(); };

            controller.RaiseAnEventWhenCylinderIsRemoved();
            Assert.True(controller.IsSomeTaskRunning());
            controller.CancelAllTasks();

            Assert.True(done.Wait(5000));
            Assert.True(cancel.CanceledByUser);
            Assert.False(removed);
        }
    }
}
