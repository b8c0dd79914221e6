using System.Linq;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using Xunit;

namespace Backend.Tests.CLIQAPIBasicCommandsDiagnostics
{
    public class ReadResponseParserTests
    {
        private static readonly ReadResponseParser Parser = new ReadResponseParser(
            new ResponseParserValidator(),
            new CliqTimeResponseParserValidator(),
            new ElementOptionFactory(new CliqDateEntityConverter(), new BatteryStatusEntityFieldConverter()));

        private static CLIQAPIResponseCommand Reply(int length)
        {
            // Little-endian words 1, 2, 3, ...
            return new CLIQAPIResponseCommand { DTA = Enumerable.Range(0, length).Select(i => (byte)(i % 2 == 0 ? i / 2 + 1 : 0)).ToArray() };
        }

        [Fact]
        public void ListSizesAreReadIntoTheEntityOfTheElementType()
        {
            var cylinder = Assert.IsType<CylinderReadListSizeEntity>(Parser.ParseReadListSizeResponse(Reply(20), DebuggableElement.Cylinder, false, 0));
            Assert.Equal(2, cylinder.ListSize2);
            Assert.Equal(5, cylinder.ListSize5);
            Assert.Equal(7, cylinder.Entries2);
            Assert.Equal(0, cylinder.ListSize6);

            Assert.IsType<SystemKeyReadListSizeEntity>(Parser.ParseReadListSizeResponse(Reply(24), DebuggableElement.SystemKey, false, 0));
            Assert.Throws<CLIQAPIQueryAndResponseResponseDataLengthNotValidException>(() => Parser.ParseReadListSizeResponse(Reply(22), DebuggableElement.Key, false, 0));
        }
    }
}
