using System.Text.RegularExpressions;
using Utilities;
using Xunit;

namespace Backend.Tests.Utilities
{
    public class EntityActivationCodeGeneratorTests
    {
        [Fact]
        public void CodeJoinsCompanySystemAndTwelveUnambiguousCharsCappedAtThirty()
        {
            string code = EntityActivationCodeGenerator.GenerateActivationCode(5, "SYS1");
            string longCode = EntityActivationCodeGenerator.GenerateActivationCode(200, "12345678901234567890");

            Assert.Matches(new Regex("^5:SYS1:[A-HJ-NP-Za-km-z1-9]{12}$"), code);
            Assert.Equal(30, longCode.Length);
            Assert.StartsWith("200:12345678901234567890:", longCode);
        }
    }
}
