using System;
using System.Collections.Generic;
using Backend.Tests.ViewModels;
using Commands.Base;
using Commands.FixedReports;
using Heimdal.ClassFactories.Parts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.FixedReports;
using IoCContainer;
using Managers.ViewModelsManager;
using Moq;
using ParametersManager;
using ParametersManager.Parameters.FixedReports;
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
        /// A reseller's receipt asked to print directly goes through the fixed report the
        /// configuration registers to the view manager, which builds the report viewer with that
        /// ask, so that its report prints as it is built, and closes it without showing it.
        /// (The receipt shown is followed through the program in Jobs/ReportsJobTests.)
        /// </summary>
        [Fact]
        public void AReceiptPrintedDirectlyBuildsItsViewerWithThatAskAndClosesItUnshown()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            var parameters = new ParameterManager();
            SettingsTests.JoinAsTheProgram(factory, parameters, new List<(string, ViewType)>());
            factory.Setup(f => f.FixedReports).Returns(new ClassFactoryFixedReports());
            FixedReportParameter built = null;
            var viewer = new object();
            factory.Setup(f => f.Views.Generate(ViewType.ReportViewer)).Returns(() =>
            {
                built = parameters.GetParameter<FixedReportParameter>();
                return viewer;
            });
            CmdBase.ClassFactory = factory.Object;
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = factory.Object;
            SettingsTests.RegisterAsConfigured(typeof(IFixedReport), typeof(IFixedReportsActions));
            new ViewManager(factory.Object);
            var installation = Mock.Of<IInstallation>(i => i.Ref_IDReseller == 3);

            new CmdPrintResellerActivationCodeReport().Execute(new CmdParamsPrintResellerActivationCodeReport { Installation = installation, PrintDirectly = true });

            Assert.Equal(new object[] { FixedReportType.ResellerActivationCodeReceipt, installation, true }, new[] { built.Type, built.Parameter, built.PrintDirectly });
            factory.Verify(f => f.Views.Close(viewer), Times.Once);
            factory.Verify(f => f.Views.ShowDialog(It.IsAny<object>()), Times.Never);
        }
    }
}
