using System;
using System.Text;
using Actions.DiagnosticsReport;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.General;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Moq;
using Optional;
using Xunit;

namespace Backend.Tests.Actions
{
    public class DiagnosticsReportTests
    {
        private static ICliqElementDiagnosticsProvider Presence(CLIQAPIFCode fCode)
        {
            var provider = new Mock<ICliqElementDiagnosticsProvider>();
            provider.Setup(p => p.GetRequestPresence()).Returns(new RequestPresenceEntity(0, 0, "", (byte)fCode, 1, 2, 0));
            return provider.Object;
        }

        [Fact]
        public void DebuggerReadsThePortReportThroughTheCollectorAndFormatter()
        {
            var formatter = new Mock<IFormatter>();
            formatter.Setup(f => f.AppendConvertedContent(It.IsAny<string>(), It.IsAny<StringBuilder>()))
                .Callback<string, StringBuilder>((e, sb) => sb.Append("[" + e + "]"));
            var registrar = new Mock<ICliqElementCollectorRegistrar>();
            registrar.Setup(r => r.RegisterElements(It.IsAny<IDebuggingContentCollector>()))
                .Callback<IDebuggingContentCollector>(c => { c.Add("presence"); c.Add("options"); });
            var factory = new Mock<IElementCollectorFactory>();
            factory.Setup(f => f.Create(CLIQAPIPDPort.BACKEND1_PDPORT))
                .Returns(new ElementReportCreator(new DebuggingContentCollectorFactory(formatter.Object), registrar.Object));

            var content = new CliqElementsDebugger(factory.Object).GetDebuggingInfoFor(CLIQAPIPDPort.BACKEND1_PDPORT);

            Assert.Equal("[presence][options]", content);
        }

        [Fact]
        public void FormatterWritesTheEntityAsANamedTableAndSeparatesEntities()
        {
            var content = new StringBuilder();
            var formatter = new PlainTextFormatter(new PlainTextTableConverterFactory(), new TabularStringBuilderFactory());

            formatter.AppendConvertedContent(new RequestPresenceEntity(0, 0, "", 25, 7, 9, 0), content);
            var first = content.ToString();
            formatter.AppendConvertedContent(new RequestPresenceEntity(0, 0, "", 25, 8, 9, 0), content);

            Assert.Contains("Request for presence", first);
            Assert.Contains("Unit number in the group", first);
            Assert.Contains("7", first);
            Assert.StartsWith(first + Environment.NewLine + Environment.NewLine, content.ToString());
        }

        private class ReadingRegistrar : ICliqActionRegistrar
        {
            public void AddToCollector<T>(Func<T> action, IDebuggingContentCollector contentCollector) where T : class
            {
                contentCollector.Add(action());
            }
        }

        [Fact]
        public void KeyCylinderRegistrarAddsEveryAsic2ReadOfTheElement()
        {
            var provider = new Mock<IKeyCylinderDiagnosticsProvider>();
            var wafer = new WaferDataEntity(2020, 1, 2, new byte[0], 3, 4, 5);
            provider.Setup(p => p.GetWaferData()).Returns(wafer);
            var collector = new Mock<IDebuggingContentCollector>();

            new KeyCylinderAsic2Registrar(new ReadingRegistrar(), provider.Object).RegisterElements(collector.Object);

            collector.Verify(c => c.Add(wafer), Times.Once);
            provider.Verify(p => p.GetFirmwareData(), Times.Once);
            provider.Verify(p => p.GetLogicalGroup(), Times.Once);
        }

        [Fact]
        public void ReportNameLosesCharactersAFileNameCannotHold()
        {
            Assert.Equal("CustomerCoin_gr-1_id-2", new EscapePathCharactersProvider().Escape("CustomerCoin_gr-1/_id-2\0"));
        }

        [Fact]
        public void ElementTypeFollowsTheFCodeAndIsNoneWhenUnprogrammed()
        {
            Assert.Equal(Option.Some(DebuggableElement.CustomerCoin), new DebuggableElementTypeProvider(Presence(CLIQAPIFCode.Asic2FCI_Depositing_M)).GetElementType());
            Assert.Equal(Option.Some(DebuggableElement.PDCU2), new DebuggableElementTypeProvider(Presence(CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply)).GetElementType());
            Assert.False(new DebuggableElementTypeProvider(Presence(CLIQAPIFCode.Asic2FCI_NoProgramming)).GetElementType().HasValue);
            Assert.Throws<ArgumentOutOfRangeException>(() => new DebuggableElementTypeProvider(Presence(CLIQAPIFCode.NormalKey)).GetElementType());
        }

        [Fact]
        public void ElementIsProgrammedUnlessItReportsTheNoProgrammingFCode()
        {
            var factory = new Mock<ICliqElementDiagnosticsProviderFactory>();
            factory.Setup(f => f.Create(CLIQAPIPDPort.FRONTEND_PDPORT)).Returns(Presence(CLIQAPIFCode.Asic2FCI_NoProgramming));
            factory.Setup(f => f.Create(CLIQAPIPDPort.BACKEND2_PDPORT)).Returns(Presence(CLIQAPIFCode.Asic2FCI_Depositing_M));

            Assert.False(new IsProgrammedProvider(factory.Object).IsProgrammed(CLIQAPIPDPort.FRONTEND_PDPORT));
            Assert.True(new IsProgrammedProvider(factory.Object).IsProgrammed(CLIQAPIPDPort.BACKEND2_PDPORT));
        }
    }
}
