using System;
using System.Collections.Generic;
using Interfaces.Entities.ElectronicProducts;
using System.Threading.Tasks;
using CLIQAPI.Types.Communication;
using CustomExceptions.Entities.Firmwares;
using DataModel.SecurityToken;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.PDCommandProcessor;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.Utils;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Messages.Diagnostic;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Misc;
using OnlineSOs.Replies.Diagnostics;
using OnlineSOs.Replies.Firmwares;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Conversions;
using OnlineSOUtils.Utils;
using Optional;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using TransceiverUtils.Multicommands;
using Types.ElectronicProducts;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using Types.UserAuthentication;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    [Collection("IoC")]
    public class ElectronicProductsDispatchersTests
    {
        private static IClassFactory ClassFactory()
        {
            var session = Mock.Of<IApplicationContextServiceSession>(s => s.AccessToken == ProtectedString.From("t-9")
                && s.TokenKey == new TokenKey { AACompany = AACompanyCode.Generic, FCode = CLIQFCode.CustomTimeSync, CYMENEX = "C1", Group = 2, UID = 3 });
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(Mock.Of<IApplicationContextService>(c => c.Session == session));
            factory.Setup(f => f.Managers.JobManager()).Returns(Mock.Of<IJobManager>());
            factory.Setup(f => f.Managers.ActionManager().UserAuthenticationActions).Returns(new Mock<IUserAuthenticationActions>().As<IPINPUKShowingManager>().As<IUserAuthenticationActions>().Object);
            factory.Setup(f => f.Managers.ActionManager().SystemIDCardActions).Returns(new Mock<ISystemIDCardActions>().As<IPINCodeShowingManager>().As<ISystemIDCardActions>().Object);
            return factory.Object;
        }

        private static MulticommandServerReply Done(int resultCode, Type dataType = null, object data = null) =>
            new MulticommandServerReply { Done = true, ResultCode = resultCode, Data = data == null ? new byte[0] : MulticommandDataSerializer.SerializeMulticommandData(dataType, data) };

        [Fact]
        public void ANewFirmwareIsReadFromTheLastReplyAndAFailedDeletionRaisesItsException()
        {
            var service = new Mock<IAdministratorFirmwaresServiceContract>();
            service.Setup(s => s.CreateFirmware(It.Is<CreateFirmwareServerMessage>(m => m.AccessToken == "t-9" && m.TokenKey.CYMENEX == "C1" && m.Name == "fw")))
                   .Returns(Done(0, typeof(FirmwareSO), new FirmwareSO { ID = 77, Name = "fw", ASICType = ASICTypeSO.CLIQGO, FirmwareType = FirmwareTypeSO.Production }));
            service.Setup(s => s.DeleteFirmware(It.Is<DeleteFirmwareServerMessage>(m => m.IDFirmware == 77))).Returns(Done(5));
            var dispatcher = new FirmwaresOnlineDispatcher(ClassFactory(), new ClientMulticommandProcessor(null), service.Object, null, Mock.Of<IMulticommandResultsServiceClient>());

            var info = Mock.Of<Interfaces.Services.Replies.INewFirmwareInformation>(i => i.Name == "fw" && i.FirmwareType == FirmwareType.Production && i.ASICType == ASICType.CLIQGO);
            Assert.Equal(77, dispatcher.CreateFirmwareAsync(info).Result.ID);

            // The runner hands on what it does not handle; the general handler is a mock here.
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock }.Object;
            var error = Assert.Throws<AggregateException>(() => dispatcher.DeleteFirmwareAsync(77).Wait());
            Assert.IsType<FirmwaresNotDeletedException>(error.InnerException);
        }

        [Fact]
        public async Task AFirmwareIsSavedFieldByFieldUnderTheRecordVersionEachSetGivesAndAChangeNoFieldTakesIsRefused()
        {
            var service = new Mock<IAdministratorFirmwaresServiceContract>();
            service.Setup(s => s.SetFirmwareField(It.Is<SetFirmwareFieldServerMessage>(m => m.IDField == 1 && m.RecordVersion == 3 && m.NewValue == "new"))).Returns(4);
            service.Setup(s => s.SetFirmwareField(It.Is<SetFirmwareFieldServerMessage>(m => m.IDField == 6 && m.RecordVersion == 4 && m.NewValue == "F"))).Returns(5);
            var stored = new FirmwareSO { ID = 5, ASICType = ASICTypeSO.CLIQGO, Name = "old", Notes = "n", Filename = "f.hex", Active = true, RecordVersion = 3, FirmwareType = FirmwareTypeSO.Factory };
            var firmwares = Mock.Of<IFirmwaresServiceContract>(c => c.GetFirmwareByID(It.Is<GetFirmwareByIDServerMessage>(m => m.IDFirmware == 5)) == stored);
            var dispatcher = new FirmwaresOnlineDispatcher(ClassFactory(), null, service.Object, firmwares, null);
            IFirmware firmware = FirmwareSOConversions.FirmwareSOToFirmware(stored);
            firmware.Name = "new";
            firmware.Active = false;

            await dispatcher.UpdateFirmwareAsync(firmware);
            IFirmware renamedFile = FirmwareSOConversions.FirmwareSOToFirmware(stored);
            renamedFile.Filename = "g.hex";

            // The server's fields: 1 the name, 5 the notes, 6 the active flag.
            Assert.Equal(5, firmware.RecordVersion);
            await Assert.ThrowsAsync<NotSupportedException>(() => dispatcher.UpdateFirmwareAsync(renamedFile));
            service.Verify(s => s.SetFirmwareField(It.IsAny<SetFirmwareFieldServerMessage>()), Times.Exactly(2));
        }

        [Fact]
        public void AFirmwaresPageKeepsTheTotalAndConvertsEachFirmware()
        {
            var service = new Mock<IAdministratorFirmwaresServiceContract>();
            service.Setup(s => s.GetFirmwaresRangeByType(It.Is<GetFirmwaresRangeByTypeServerMessage>(m => m.RangeFrom == 10 && m.RangeTo == 19 && m.FirmwareType == FirmwareTypeSO.Factory)))
                   .Returns(new GetFirmwaresRangeByTypeServerReply { TotalFirmwares = 42, RangeFrom = 10, RangeTo = 19, FirmwareType = FirmwareTypeSO.Factory, Firmwares = new List<FirmwareSO> { new FirmwareSO { ID = 3, ASICType = ASICTypeSO.CLIQGO, FirmwareType = FirmwareTypeSO.Factory } } });
            var dispatcher = new FirmwaresOnlineDispatcher(ClassFactory(), null, service.Object, null, null);

            var range = dispatcher.GetFirmwaresRangeByType(FirmwareType.Factory, 10, 19);

            Assert.Equal(42, range.TotalFirmwares);
            Assert.Equal(3, Assert.Single(range.Firmwares).ID);
        }

        [Fact]
        public void AProtectedCommandSendsItsIndexKindByNameAndGivesTheRepliesOfTheElement()
        {
            var service = new Mock<IDiagnosticsServiceContract>();
            var replies = new ExecuteProtectedCommandsServerReply { ProtectedCommands = new List<ProtectedCommandServerReply> { new ProtectedCommandServerReply { CommandResultCode = 0x2742 } } };
            service.Setup(s => s.ExecuteProtectedCommand(It.Is<ExecuteProtectedCommandMessage>(m =>
                       m.Port == SecureCommandPortType.Key && m.CommandCode == 0x31 && m.IndexType == Option.Some(IndexType.Short) && m.Index == Option.Some(4))))
                   .Returns(Done(0, typeof(ExecuteProtectedCommandsServerReply), replies));
            var dispatcher = new DiagnosticsOnlineDispatcher(ClassFactory(), new ClientMulticommandProcessor(null), new WebJobRunner(Mock.Of<IJobManager>()), service.Object);

            var reply = dispatcher.ExecuteProtectedCommand(new ProtectedCommandDto(CLIQAPIPDPort.Key, 0x31, Option.Some(4), Option.Some(ProtectedCommandIndexType.Short)));

            Assert.Equal(0x2742, Assert.Single(reply.ProtectedCommands).CommandResultCode);
        }
    }
}
