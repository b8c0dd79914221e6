using System.Collections.Generic;
using System.Text;
using Actions.SystemIDCards;
using Commands.Base;
using Commands.MagneticCard;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.PDCommandProcessor;
using Interfaces.SecurityToken;
using Interfaces.Services.ApplicationContext;
using Interfaces.Utils;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Messages.Special;
using OnlineSOs.Messages.Wipe;
using OnlineSOs.Misc;
using OnlineSOs.Replies.Special;
using ParametersManager;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalBusinessServicesClient;
using TransceiverUtils.Multicommands;
using Types.General;
using Types.Views;
using Types.Wipe;
using Validators.SystemIdCards;
using ViewModels.MagneticCard;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    [Collection("IoC")]
    public class SystemPINCodeTests
    {
        private class Wipe : WipeElementsOnlineDispatcher
        {
            public Wipe(IClassFactory classFactory, IWipeServiceContract client, IMulticommandResultsServiceClient results) : base(classFactory, new ClientMulticommandProcessor(null), client)
            {
                MulticommandClient = results;
            }
        }

        /// <summary>
        /// The dispatchers answer a reply asking for the system PIN code with the code typed into
        /// the PIN code card, which the system ID card actions show.
        /// </summary>
        [Fact]
        public void A_reply_asking_for_the_system_PIN_code_shows_the_PIN_code_card_and_sends_the_code_typed_in()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            context.Setup(c => c.Session.AccessToken).Returns(ProtectedString.From("tok"));
            context.Setup(c => c.Session.TokenKey).Returns(Mock.Of<ITokenKey>(k => k.FCode == CLIQFCode.EClockDefaultTimezone));
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(context.Object);
            factory.Setup(f => f.Managers.JobManager()).Returns(Mock.Of<IJobManager>());
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = factory.Object;
            factory.Setup(f => f.Managers.ActionManager().UserAuthenticationActions).Returns(new Mock<IUserAuthenticationActions>().As<IPINPUKShowingManager>().As<IUserAuthenticationActions>().Object);
            factory.Setup(f => f.Managers.ActionManager().SystemIDCardActions).Returns(new SystemIDCardActions(factory.Object, Mock.Of<IMagneticCardActions>(), Mock.Of<ISystemIdCardValidator>()));
            factory.Setup(f => f.Managers.ParameterManager()).Returns(new ParameterManager());
            factory.Setup(f => f.Commands.ResolveCommand<CmdLaunchPINCodeAuthentication>()).Returns(new CmdLaunchPINCodeAuthentication());
            var messages = new Mock<IMessageManager>();
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            CmdBase.ClassFactory = factory.Object;
            messages.Setup(m => m.Process(It.Is<OpenViewMessage>(o => o.ViewType == ViewType.PINCodeAuthentication))).Callback(() =>
            {
                var card = new VMPINCode(factory.Object);
                card.SetPINCode("246810");
                card.CmdLaunchPINCodeAuthentication.Execute(card.CmdParamsLaunchPINCodeAuthentication);
            });
            var sent = new List<MulticommandServerMessage>();
            var results = new Mock<IMulticommandResultsServiceClient>();
            results.Setup(r => r.SendMulticommandResults(It.IsAny<MulticommandServerMessage>())).Callback<MulticommandServerMessage>(sent.Add)
                   .Returns(new MulticommandServerReply("op", MulticommandOperation.ChangePIN, true, 0));
            var service = new Mock<IWipeServiceContract>();
            service.Setup(s => s.WipeElement(It.IsAny<WipeElementServerMessage>())).Returns(new MulticommandServerReply("op", MulticommandOperation.ChangePIN, null, 2, false, 7));

            new Wipe(factory.Object, service.Object, results.Object).WipeElementAsync(WipeElementType.Key).Wait();

            Assert.Equal(Encoding.ASCII.GetBytes("246810"), Assert.Single(sent).Data);
            messages.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.PINCodeAuthentication)));
        }
    }
}
