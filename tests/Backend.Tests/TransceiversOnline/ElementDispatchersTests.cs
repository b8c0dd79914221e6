using System.Collections.Generic;
using System.Linq;
using CustomExceptions.Entities.CKeys;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.PDCommandProcessor;
using Interfaces.SecurityToken;
using Interfaces.Services.ApplicationContext;
using Interfaces.Utils;
using Moq;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.PublishisingRequest;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Messages.CKeys;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Messages.Publishing;
using OnlineSOs.Misc;
using OnlineSOs.Replies.CKeys;
using OnlineSOs.Replies.PublishingRequests;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    [Collection("IoC")]
    public class ElementDispatchersTests
    {
        private static Mock<IApplicationContextService> Context()
        {
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.Session.AccessToken).Returns(ProtectedString.From("tok"));
            context.Setup(c => c.Session.TokenKey).Returns(Mock.Of<ITokenKey>(k => k.FCode == CLIQFCode.EClockDefaultTimezone));
            return context;
        }

        private static IClassFactory ClassFactory(Mock<IApplicationContextService> context)
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context.Object);
            factory.Setup(f => f.Managers.JobManager()).Returns(Mock.Of<IJobManager>());
            // The runner hands an error to the general exception handling before it is thrown.
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = factory.Object;
            factory.Setup(f => f.Managers.ActionManager().UserAuthenticationActions)
                   .Returns(new Mock<IUserAuthenticationActions>().As<IPINPUKShowingManager>().As<IUserAuthenticationActions>().Object);
            factory.Setup(f => f.Managers.ActionManager().SystemIDCardActions)
                   .Returns(new Mock<ISystemIDCardActions>().As<IPINCodeShowingManager>().As<ISystemIDCardActions>().Object);
            return factory.Object;
        }

        private static MulticommandServerReply Done(int resultCode, object data = null)
        {
            var reply = new MulticommandServerReply("op", MulticommandOperation.ChangePIN, true, resultCode);
            if (data != null)
                reply.Data = MulticommandDataSerializer.SerializeMulticommandData(data.GetType(), data);
            return reply;
        }

        private class CKeys : CKeysOnlineDispatcher
        {
            public CKeys(IClassFactory classFactory, ICKeysServiceContract client) : base(classFactory, new ClientMulticommandProcessor(null), client)
            {
                MulticommandClient = Mock.Of<IMulticommandResultsServiceClient>();
            }
        }

        private class Publishing : PublishingOnlineDispatcher
        {
            public Publishing(IClassFactory classFactory, IPublishingServiceContract client) : base(classFactory, new ClientMulticommandProcessor(null), client)
            {
                MulticommandClient = Mock.Of<IMulticommandResultsServiceClient>();
            }
        }

        private static CylinderSO Cylinder(int id)
        {
            var cylinder = new CylinderSO { ID = id, CreationPlace = CylinderCreationPlaceSO.Locally, InstalledStatus = CylinderInstalledStatusSO.Stock, SidesType = CylinderSidesTypeSO.ElectronicNone };
            cylinder.ASide.SideType = CylinderSideTypeSO.None;
            cylinder.BSide.SideType = CylinderSideTypeSO.None;
            return cylinder;
        }

        [Fact]
        public void TheGroupedCylinderPageKeepsItsGroupsAndTheBlocksItHolds()
        {
            var system = Mock.Of<ISystem>(s => s.ID == 7 && s.Ref_IDInstallation == 3);
            var reply = new GroupedCylinderRangeInformation
            {
                Total = 9,
                TotalFiltered = 4,
                Elements = new List<ElementsGrouping<CylinderSO>> { new ElementsGrouping<CylinderSO> { GroupName = "g", Id = 2, TotalCount = 5, Elements = new[] { Cylinder(11) } } },
                Mechanical = Option.Some(new BaseGrouping<CylinderSO> { TotalCount = 1, Elements = new[] { Cylinder(12) } })
            };
            var service = new Mock<ICylindersServiceContract>();
            service.Setup(s => s.GetGroupedCylindersRangeBySystem(It.Is<GetCylinderRangeBySystemServerMessage>(m => m.AccessToken == "tok" && m.IDInstallation == 3 && m.IDSystem == 7)))
                   .Returns(reply);
            var runner = new WebJobRunner(Mock.Of<IJobManager>());
            var dispatcher = new CylindersOnlineDispatcher(ClassFactory(Context()), null, runner, new GroupedElementsDispatcher(runner), service.Object);

            var page = dispatcher.GetGroupedCylindersRangeBySystem(new CylinderArrangement(), PageIndex.Last, 10, system);

            Assert.Equal(new[] { 9, 4 }, new[] { page.Total, page.TotalFiltered });
            var group = Assert.Single(page.Elements);
            Assert.Equal(("g", 2, 5), (group.GroupName, group.Id, group.TotalCount));
            Assert.Same(system, Assert.Single(group.Elements).System);
            Assert.True(page.Mechanical.HasValue);
            Assert.Equal(12, page.Mechanical.ValueOr(new BaseGrouping<Interfaces.Entities.Systems.Cylinders.ICylinder>()).Elements.Single().ID);
            Assert.False(page.LegacyElectronic.HasValue);
        }

        [Fact]
        public void TheCKeysPinPukListComesFromTheLastReplyAndAnErrorCodeRaisesNotFound()
        {
            var list = new CKeyListPINPUKServerReply { InstallationName = "inst", SystemNumber = "CYM-7" };
            list.PinPukList.Add(new PinPukListItemSO(1, 2, "ck", "m", "1111", "2222"));
            var service = new Mock<ICKeysServiceContract>();
            service.SetupSequence(s => s.ListPINPUK(It.Is<CKeyListPINPUKServerMessage>(m => m.AccessToken == "tok" && m.IDSystem == 7)))
                   .Returns(Done(0, list))
                   .Returns(Done(4));
            var dispatcher = new CKeys(ClassFactory(Context()), service.Object);

            var result = dispatcher.GetPinPukListAsync(3, 7).Result;
            Assert.Equal(("inst", "CYM-7"), (result.InstallationName, result.SystemNo));
            Assert.Equal("2222", Assert.Single(result.PinPukList).PUK);
            var error = Assert.ThrowsAny<System.Exception>(() => dispatcher.GetPinPukListAsync(3, 7).Wait());
            Assert.IsType<CKeyNotFoundException>(error.InnerException);
        }

        [Fact]
        public void ThePublishingSummarySplitsTheFinishedRequests()
        {
            var service = new Mock<IPublishingServiceContract>();
            var requests = new GetPublishingSystemsStatusByUserServerReply();
            requests.PublishingRequests.Add(new PublishingRequestSO { PublishingRequestID = 1, Status = PublishingRequestStatusSOType.Completed });
            requests.PublishingRequests.Add(new PublishingRequestSO { PublishingRequestID = 2, Status = PublishingRequestStatusSOType.Pending });
            service.Setup(s => s.GetPublishingRequestsSummary(It.IsAny<PublishgSystemsStatusByUserMessage>())).Returns(requests);

            var summary = new Publishing(ClassFactory(Context()), service.Object).GetPublishingRequestsSummary();

            Assert.Equal(1, Assert.Single(summary.ProcessedRequests).PublishingRequestID);
            Assert.Equal(2, Assert.Single(summary.UnprocessedRequests).PublishingRequestID);
        }
    }
}
