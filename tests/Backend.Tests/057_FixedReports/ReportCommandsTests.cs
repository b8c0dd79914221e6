using System;
using System.Collections.Generic;
using Backend.Tests.ViewModels;
using Commands.Base;
using Commands.FixedReports;
using Commands.SystemCard;
using Commands.Systems;
using Heimdal.ClassFactories.Parts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext;
using IoCContainer;
using Managers.ViewModelsManager;
using Moq;
using ParametersManager;
using ParametersManager.Parameters.FixedReports;
using Types.Entities.Systems;
using Types.FixedReports;
using Types.Views;
using Xunit;

namespace Backend.Tests.FixedReports
{
    [Collection("IoC")]
    public class ReportCommandsTests : IDisposable
    {
        public void Dispose() => IoC.UnregisterAllComponents();

        /// <summary>
        /// The report commands and the report actions the lists run go through the fixed report the
        /// configuration registers to the view manager, which opens the report viewer with the
        /// report asked for; the viewer's close command closes it.
        /// </summary>
        [Fact]
        public void EachReportCommandOpensTheReportViewerWithItsReportAndItsCloseClosesIt()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            var parameters = new ParameterManager();
            SettingsTests.JoinAsTheProgram(factory, parameters, new List<(string, ViewType)>());
            factory.Setup(f => f.FixedReports).Returns(new ClassFactoryFixedReports());
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.System.SystemType).Returns(SystemType.CliqGo);
            var shown = new List<(FixedReportType, object, object)>();
            factory.Setup(f => f.Views.GetSignature(It.IsAny<object>())).Returns("ReportViewer");
            factory.Setup(f => f.Views.GetSignature(ViewType.ReportViewer)).Returns("ReportViewer");
            factory.Setup(f => f.Views.ShowDialog(It.IsAny<object>())).Callback(() =>
            {
                var report = parameters.GetParameter<FixedReportParameter>();
                shown.Add((report.Type, report.Parameter, report.PrintDirectly));
                new CmdCloseReportViewer().Execute(null);
            });
            CmdBase.ClassFactory = factory.Object;
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = factory.Object;
            SettingsTests.RegisterAsConfigured(typeof(IFixedReport), typeof(IFixedReportsActions));
            new ViewManager(factory.Object);
            var installation = Mock.Of<IInstallation>(i => i.Ref_IDReseller == 3);

            new CmdPrintResellerActivationCodeReport().Execute(new CmdParamsPrintResellerActivationCodeReport { Installation = installation });
            new CmdPrintActivationCodeReport().Execute(null);
            new TopMenuCmdPrintActivationCodeReport().Execute(null);
            IFixedReportsActions actions = factory.Object.Managers.ActionManager().FixedReportsActions;
            actions.ShowPINPUKListReport();
            actions.ShowCKeyPINPUKListReport();
            actions.ShowLockchartReport();

            Assert.Equal(new (FixedReportType, object, object)[]
            {
                (FixedReportType.ResellerActivationCodeReceipt, installation, null), (FixedReportType.CustomerActivationCodeReceipt, null, null),
                (FixedReportType.CustomerActivationCodeReceipt, null, null), (FixedReportType.PINPUKListReceipt, null, null),
                (FixedReportType.CKeyPINPUKListReceipt, null, null), (FixedReportType.LockchartReport, null, null)
            }, shown);
            factory.Verify(f => f.Views.Close(It.IsAny<object>()), Times.Exactly(6));

            // A receipt printed directly prints as its viewer is built; the viewer is never shown.
            new CmdPrintResellerActivationCodeReport().Execute(new CmdParamsPrintResellerActivationCodeReport { Installation = installation, PrintDirectly = true });
            Assert.Equal(6, shown.Count);
            factory.Verify(f => f.Views.Generate(ViewType.ReportViewer), Times.Exactly(7));
            factory.Verify(f => f.Views.Close(It.IsAny<object>()), Times.Exactly(7));
        }
    }
}
