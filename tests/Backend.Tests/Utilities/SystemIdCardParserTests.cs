using OnlineSOs;
using Utilities.SystemIdCardParsing;
using Xunit;

namespace Backend.Tests.Utilities
{
    public class SystemIdCardParserTests
    {
        [Fact]
        public void ReadsIdAndVersionOrReportsTheFormatError()
        {
            var parser = new SystemIdCardParser();
            SystemIdCardInfo info = null;
            SystemIdCardParseError? error = null;

            parser.Parse("%CARD42 a b 7 c d e?").MatchRight(i => info = i);
            parser.Parse("CARD42 a b 7").MatchLeft(e => error = e);

            Assert.Equal("CARD42", info.CardId);
            Assert.Equal(7, info.CardVersion);
            Assert.Equal(SystemIdCardParseError.IncorrectMagneticCardStringFormat, error);
        }
    }
}
