using System;
using System.Collections.Generic;
using CustomExceptions.Entities.AAKeys;
using CustomExceptions.Entities.AuditEvents;
using DataModel.Misc;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Managers;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.SecurityToken;
using Interfaces.Utils;
using Interfaces.Entities.EntityRanges;
using Moq;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.Entities;
using OnlineSOs.Entities.AuditEvents;
using OnlineSOs.Entities.SubEntities.Users;
using OnlineSOs.Enumerations.Others;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.AuditEvents;
using OnlineSOs.Messages.Resellers;
using OnlineSOs.Messages.System;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc;
using OnlineSOs.Replies.AAKeys;
using OnlineSOs.Replies.AuditEvents;
using OnlineSOs.Replies.Special;
using OnlineSOs.Replies.System;
using OnlineSOUtils.Utils;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.Entities.Users;
using Types.AuditEvents;
using Types.General;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    [Collection("IoC")]
    public class AdministrationDispatchersTests
    {
        private static IClassFactory ClassFactory(string token)
        {
            // An error inside a call is handed to the general exception handler before it is rethrown.
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock }.Object;
            var key = Mock.Of<ITokenKey>(k => k.AACompany == AACompanyCode.Belderia && k.FCode == CLIQFCode.EClockDefaultTimezone);
            var session = Mock.Of<IApplicationContextServiceSession>(s => s.AccessToken == ProtectedString.From(token) && s.TokenKey == key);
            var context = Mock.Of<IApplicationContextService>(c => c.Session == session);
            var authentication = new Mock<IUserAuthenticationActions>();
            authentication.As<IPINPUKShowingManager>();
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context);
            factory.Setup(f => f.Managers.JobManager()).Returns(Mock.Of<IJobManager>());
            factory.Setup(f => f.Managers.ActionManager().UserAuthenticationActions).Returns(authentication.Object);
            factory.Setup(f => f.Managers.ActionManager().SystemIDCardActions).Returns(new Mock<ISystemIDCardActions>().As<IPINCodeShowingManager>().As<ISystemIDCardActions>().Object);
            return factory.Object;
        }

        private static MulticommandServerReply Done<T>(int resultCode, T data)
        {
            return new MulticommandServerReply { Done = true, ResultCode = resultCode, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(T), data) };
        }

        // The multicommand results go back to a stand-in of the server's multicommand service.
        private class AuditEvents : AuditEventsOnlineDispatcher
        {
            public AuditEvents(IClassFactory f, IAdministratorAuditEventsServiceContract c) : base(f, new ClientMulticommandProcessor(null), c)
            {
                MulticommandClient = Mock.Of<IMulticommandResultsServiceClient>();
            }
        }

        private class AAKeys : AAKeysOnlineDispatcher
        {
            public AAKeys(IClassFactory f, IAdministratorAAKeysServiceContract c) : base(f, new ClientMulticommandProcessor(null), c, null)
            {
                MulticommandClient = Mock.Of<IMulticommandResultsServiceClient>();
            }
        }

        private class Systems : SystemsOnlineDispatcher
        {
            public Systems(IClassFactory f, IAdministratorSystemsServiceContract c) : base(f, new ClientMulticommandProcessor(null), null, null, c)
            {
                MulticommandClient = Mock.Of<IMulticommandResultsServiceClient>();
            }
        }

        [Fact]
        public void AnAuditEventsPageIsReadFromTheMulticommandDataAndAnErrorCodeRaises()
        {
            var service = new Mock<IAdministratorAuditEventsServiceContract>();
            service.SetupSequence(s => s.GetAuditEventsRange(It.Is<GetAuditEventsRangeServerMessage>(m => m.AccessToken == "t-1" && m.RangeFrom == 10 && m.FilterInformation.UseCYMENEXFilter)))
                   .Returns(Done(0, new GetAuditEventsRangeServerReply
                   {
                       TotalAuditEvents = 42, RangeFrom = 10, RangeTo = 19, AuditEvents = new List<AuditEventWithUsernameSO>(),
                       UsedFilters = new AuditEventsFilterInformationSO { UseCYMENEXFilter = true, CYMENEXFilter = "C-1", EventTypeFilter = AuditEventSOType.NotUsed }
                   }))
                   .Returns(Done(2, new GetAuditEventsRangeServerReply()));
            var dispatcher = new AuditEvents(ClassFactory("t-1"), service.Object);
            var filter = new AuditEventsFilterInformation { UseCYMENEXFilter = true, CYMENEXFilter = "C-1", EventTypeFilter = AuditEventType.LogIn };

            IAuditEventsRangeInformation range = dispatcher.GetAuditEventsRange(filter, 10, 19);
            Assert.Equal(42, range.TotalAuditEvents);
            Assert.True(range.UsedCYMENEXFilter);
            Assert.Equal("C-1", range.CYMENEXFilter);
            Assert.False(range.UsedEventTypeFilter);
            Assert.Throws<GetAuditEventsRangeException>(() => dispatcher.GetAuditEventsRange(filter, 10, 19));
        }

        [Fact]
        public void AProgrammedAAKeyBringsItsPINAndPUKAndAFailedDeletionRaises()
        {
            var service = new Mock<IAdministratorAAKeysServiceContract>();
            service.Setup(s => s.ProgramAAKey(It.Is<ProgramAAKeyServerMessage>(m => m.AccessToken == "t-2" && m.IDAAKey == 5 && m.KeyMarking == "M")))
                   .Returns(Done(0, new ProgramAAKeyServerReply { PIN = "1234", PUK = "87654321" }));
            service.Setup(s => s.DeleteRKey(It.IsAny<DeleteRKeyServerMessage>())).Returns(Done(1, 0));
            var dispatcher = new AAKeys(ClassFactory("t-2"), service.Object);

            var result = dispatcher.ProgramAAKeyAsync(5, "M").Result;
            Assert.Equal("1234", result.PIN.GetData());
            Assert.Equal("87654321", result.PUK.GetData());
            var error = Assert.Throws<AggregateException>(() => dispatcher.DeleteRKeyAsync(3, 4).Wait());
            Assert.IsType<RKeyNotDeletedException>(error.InnerException);
        }

        [Fact]
        public void TransferringAllSystemsGivesTheSystemsTheServerCouldNotMove()
        {
            var service = new Mock<IAdministratorSystemsServiceContract>();
            service.Setup(s => s.TransferSystemsToReseller(It.Is<TransferSystemsToResellerMessage>(m => m.AccessToken == "t-3" && m.TransferType == TransferSystemsTypeSO.AllSystems && m.ToReseller == 8)))
                   .Returns(Done(0, new SystemsNotTransferedServerReply { SystemsNotTransfered = new List<SystemNotTranferedSO> { new SystemNotTranferedSO { CYMENEX = "C-9", ErrorCode = 3 } } }));
            var dispatcher = new Systems(ClassFactory("t-3"), service.Object);

            var notMoved = Assert.Single(dispatcher.TransferSystemToSelectedResellerAsync(7, 8, true, new List<int>(), new List<string>()).Result);
            Assert.Equal("C-9", notMoved.CYMENEX);
            Assert.Equal(3, notMoved.ErrorCode);
        }

        [Fact]
        public void AUsersActiveFlagAndRightsAreSentAsBooleanValues()
        {
            var service = new Mock<IUsersServiceContract>();
            service.Setup(s => s.SetUserField(It.IsAny<SetUserFieldServerMessage>())).Returns(4);
            service.Setup(s => s.SetUserRights(It.IsAny<SetUserRightsServerMessage>())).Returns(5);
            var dispatcher = new UsersOnlineDispatcher(ClassFactory("t-4"), service.Object, null);

            Assert.Equal(4, dispatcher.SetUserField(1, 2, 3, (int)UserField.UserIsActive, false, true));
            Assert.Equal(5, dispatcher.SetUserRightsAsync(1, 2, 3, new List<Interfaces.Misc.IUserRightToUpdate> { new UserRightToUpdate(7, true) }).Result);

            service.Verify(s => s.SetUserField(It.Is<SetUserFieldServerMessage>(m => m.AccessToken == "t-4" && m.IDUser == 2 && m.OldValue == "F" && m.NewValue == "T")));
            service.Verify(s => s.SetUserRights(It.Is<SetUserRightsServerMessage>(m => m.UserRightsToUpdate.Count == 1 && m.UserRightsToUpdate[0].IDRight == 7 && m.UserRightsToUpdate[0].NewValue == "T")));
        }

        [Fact]
        public void AResellerIsReadOnTheBusinessServiceAndItsFieldsSetOnTheAdministratorOne()
        {
            var service = new Mock<IResellersServiceContract>();
            service.Setup(s => s.GetResellerByID(It.Is<GetResellerByIDServerMessage>(m => m.AccessToken == "t-5" && m.IDReseller == 6)))
                   .Returns(new ResellerSO { ID = 6, DisplayName = "R", RecordVersion = 2 });
            var administrator = new Mock<IAdministratorResellerServiceContract>();
            administrator.Setup(s => s.SetResellerField(It.IsAny<SetResellerFieldServerMessage>())).Returns(3);
            var dispatcher = new ResellersOnlineDispatcher(ClassFactory("t-5"), service.Object, administrator.Object);

            var reseller = dispatcher.GetResellerByID(6);
            Assert.Equal("R", reseller.DisplayName);
            Assert.Equal(2, reseller.RecordVersion);
            Assert.Null(dispatcher.GetResellerByID(1));
            Assert.Equal(3, dispatcher.SetResellerFieldAsync(6, 2, 1, "a", "b", "ES").Result);
        }
    }
}
