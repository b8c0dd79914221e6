using Actions.ElectronicInformation;
using CLIQAPI.Types.Communication;
using Commands.CmdParameters.ElectronicInformation;
using Heimdal.ClassFactories;
using Interfaces.Actions.DiagnosticReport;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Moq;
using Strings;
using Types.Dialogs;
using Xunit;

namespace Backend.Tests.Heimdal
{
    [Collection("IoC")]
    public class DiagnosticReportCommandTests
    {
        /// <summary>
        /// The command the class factory makes for the element information card runs the report of
        /// the element on the card's port through the element information actions, once the user
        /// agrees to the long read, and only with the installation's right to it.
        /// </summary>
        [Fact]
        public void TheClassFactorysDiagnosticsCommandReportsTheElementOnThePortWithTheRightAndTheUsersConsent()
        {
            var report = new Mock<IDiagnosticReport>();
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.CreateDiagnosticReport()).Returns(report.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups()));
            StringHelper.ClassFactory = factory.Object;
            var managers = Mock.Of<IClassFactoryManagers>(m => m.ActionManager().ElectronicInformationActions == new ElectronicInformationActions(factory.Object));
            var dialogs = Mock.Of<IClassFactoryDialogs>(d => d.GenerateMessageDialog().ShowInformation_OK_Cancel(It.IsAny<string>()) == MessageDialogButtonType.OK);
            var context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactoryManagers), managers.GetType(), InstancingMode.Singleton).SingletonInstance = managers;
            IoC.RegisterComponent(typeof(IClassFactoryDialogs), dialogs.GetType(), InstancingMode.Singleton).SingletonInstance = dialogs;
            IoC.RegisterComponent(typeof(IApplicationContextService), context.Object.GetType(), InstancingMode.Singleton).SingletonInstance = context.Object;
            try
            {
                var command = new ClassFactory(Mock.Of<ITranslations>(), Mock.Of<IExceptionTypeTranslations>(), Mock.Of<IProgramDependentStrings>()).CreateCmdGenerateDiagnosticReport();
                var onPort = new CmdParamsShowElectronicInformation { Port = CLIQAPIPDPort.EXT };
                Assert.False(command.CanExecute(onPort));

                context.Setup(c => c.Installation.CurrentInstallationRights.GetCliqElementDebugInformation).Returns(true);
                command.Execute(onPort);

                report.Verify(r => r.GenerateAsync(CLIQAPIPDPort.EXT));
            }
            finally
            {
                IoC.UnregisterAllComponents();
            }
        }
    }
}
