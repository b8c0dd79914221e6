using System.Collections.Generic;
using CLIQAPI.Types.CommandProcessor;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Misc;
using OnlineSOUtils;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class MulticommandServerGeneratorTests
    {
        [Fact]
        public void CommandResultsGoInTheirOrder()
        {
            var results = new List<CLIQAPIClientCommandProcessedResult>
            {
                new CLIQAPIClientCommandProcessedResult(new byte[] { 1 }, 0, true),
                new CLIQAPIClientCommandProcessedResult(new byte[] { 2, 3 }, 5, false),
            };

            var message = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                ProtectedString.From("token"), "op-1", MulticommandOperation.ProgramCKey, results, 3, AACompanyCodeSO.Belderia);

            Assert.Equal("token", message.AccessToken);
            Assert.Equal("op-1", message.ID);
            Assert.Equal(MulticommandOperation.ProgramCKey, message.Operation);
            Assert.Equal(3, message.Status);
            Assert.Equal(new[] { new byte[] { 1 }, new byte[] { 2, 3 } }, message.CommandResponses);
            Assert.Equal(new[] { 0, 5 }, message.CommandResults);
            Assert.Equal(new[] { true, false }, message.CommandsExecuted);
            Assert.Equal(AACompanyCodeSO.Belderia, message.AACompanyCode);
            Assert.Empty(message.Data);
        }

        [Fact]
        public void PinAnswerCarriesTheDataAndNoResults()
        {
            var message = MulticommandServerGenerator.GenerateMulticommandServerMessage(
                ProtectedString.From("token"), "op-2", MulticommandOperation.ChangePIN, null, 1, new byte[] { 0x31, 0x32 });

            Assert.Equal(new byte[] { 0x31, 0x32 }, message.Data);
            Assert.Empty(message.CommandResponses);
            Assert.Equal(AACompanyCodeSO.Unknown, message.AACompanyCode);
        }
    }
}
