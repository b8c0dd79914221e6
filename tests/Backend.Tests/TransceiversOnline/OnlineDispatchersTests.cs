using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Moq;
using OnlineSOs.CustomTasks;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customers;
using OnlineSOs.Messages.CustomTasks;
using OnlineSOs.Messages.Maintenance;
using OnlineSOs.Messages.Others;
using OnlineSOs.Misc;
using OnlineSOs.Replies.Maintenance;
using OnlineSOs.Replies.Others;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    public class OnlineDispatchersTests
    {
        private static IClassFactory ClassFactory(string token)
        {
            var session = Mock.Of<IApplicationContextServiceSession>(s => s.AccessToken == ProtectedString.From(token));
            var context = Mock.Of<IApplicationContextService>(c => c.Session == session);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context);
            factory.Setup(f => f.Managers.JobManager()).Returns(Mock.Of<IJobManager>());
            return factory.Object;
        }

        [Fact]
        public void TheBrandingCodeIsAskedWithTheSessionTokenAndAnUnknownCodeGivesNull()
        {
            var service = new Mock<IBrandingCodesServiceContract>();
            service.Setup(s => s.GetBrandingCodeByCode(It.Is<GetBrandingCodeByCodeServerMessage>(m => m.AccessToken == "t-1" && m.Code == 42)))
                   .Returns(new BrandingCodeSO { Code = 42 });
            var dispatcher = new BrandingCodesOnlineDispatcher(ClassFactory("t-1"), service.Object);

            Assert.Equal(42, dispatcher.GetBrandingCodeByCode(42).Code);
            Assert.Null(dispatcher.GetBrandingCodeByCode(7));
        }

        [Fact]
        public void TheEULAItemCarriesTheReplysHasReadFlag()
        {
            var service = new Mock<IOthersServiceContract>();
            service.Setup(s => s.CheckUserHasReadEULA(It.Is<CheckUserHasReadEULAServerMessage>(m => m.AccessToken == "t-2")))
                   .Returns(new CheckUserHasReadEULAServerReply { EULAManagementItem = new EULAManagementItemSO { PrivacyPolicy = new byte[] { 9 } }, HasReadEULA = true });
            service.Setup(s => s.GetEULAFiles(It.IsAny<CheckUserHasReadEULAServerMessage>())).Returns(new CheckUserHasReadEULAServerReply());
            var dispatcher = new OthersOnlineDispatcher(ClassFactory("t-2"), service.Object);

            var item = dispatcher.CheckUserHasReadEULAAsync(1, 2).Result;
            Assert.True(item.HasRead);
            Assert.Equal(new byte[] { 9 }, item.PrivacyPolicy);
            Assert.Null(dispatcher.GetEULAFilesAsync().Result);

            dispatcher.SetUserHasReadEULAAsync(1, 2).Wait();
            service.Verify(s => s.SetUserHasReadEULA(It.Is<CheckUserHasReadEULAServerMessage>(m => m.AccessToken == "t-2")));
        }

        [Fact]
        public void ACustomerFieldIsSentWithItsValuesEncoded()
        {
            var service = new Mock<ICustomersServiceContract>();
            service.Setup(s => s.SetCustomerField(It.IsAny<SetCustomerFieldServerMessage>())).Returns(6);
            var dispatcher = new CustomersOnlineDispatcher(ClassFactory("t-3"), service.Object);

            Assert.Equal(6, dispatcher.SetCustomerFieldAsync(1, 2, 5, (int)GetFieldValueFieldsIDs.AutomaticUpdates, false, true, "ES").Result);

            service.Verify(s => s.SetCustomerField(It.Is<SetCustomerFieldServerMessage>(m =>
                m.AccessToken == "t-3" && m.IDCustomer == 2 && m.RecordVersion == 5 && m.OldValue == "F" && m.NewValue == "T" && m.CountryCode == "ES")));
        }

        [Fact]
        public void MaintenanceWindowsAreAskedAsOfNowAndNoAnswerGivesNone()
        {
            var service = new Mock<IMaintenanceServiceContract>();
            var reply = new MaintenanceListServerReply();
            reply.MaintenanceList.Add(new MaintenanceItemSO { ID = 4, Message = "m" });
            service.SetupSequence(s => s.GetMaintenanceWindowsToInform(It.Is<GetMaintenanceListServerMessage>(m => m.AccessToken == "t-4" && m.DateNow > DateTime.Now.AddMinutes(-1))))
                   .Returns(reply).Returns((MaintenanceListServerReply)null);
            var dispatcher = new MaintenanceOnlineDispatcher(ClassFactory("t-4"), service.Object);

            Assert.Equal("m", Assert.Single(dispatcher.GetMaintenanceWindowsToInformAsync().Result).Message);
            Assert.Empty(dispatcher.GetMaintenanceWindowsToInformAsync().Result);
        }
    }
}
