using System;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Commands.CKeyList;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Messages.CKeys;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.CKeyList;
using Types.Views;
using ViewModels.CKeyCard;
using ViewModels.Misc;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The key jobs through the program as the start builds it, from the card's or list's command
    /// to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class KeysJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        [Fact]
        public async Task TheCKeyShownInItsCardIsRenamedThroughTheServersNameFieldUnderItsRecordVersion()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            var stored = CKeySO.CreateWithDefaultValues();
            (stored.ID, stored.IDInstallation, stored.IDSystem, stored.Name, stored.CKeyType, stored.RecordVersion) = (11, 1, 8, "Old", CKeySOType.Normal, 2);
            cKeys.Setup(c => c.GetCKeyByID(It.Is<GetCKeyByIDServerMessage>(m => m.IDSystem == 8 && m.IDCKey == 11))).Returns(stored);
            cKeys.Setup(c => c.SetCKeyField(It.IsAny<SetCKeyFieldServerMessage>())).Returns(3);
            ICKey cKey = system.ServicesCache.CKeysService.GetCKeyByID(11);
            var card = new VMCKeyCard(_program.ClassFactory);

            new CmdShowCKeyCard().Execute(new CmdParamsShowCKeyCard { SystemContext = system, CKey = cKey, ItemType = CKeyListItemType.CKey });
            card.Name = "Gate";

            await ProgramFixture.Until(() => cKey.RecordVersion == 3);
            Assert.Same(cKey, card.CKey);
            cKeys.Verify(c => c.SetCKeyField(It.Is<SetCKeyFieldServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDCKey == 11
                && m.RecordVersion == 2 && m.IDField == 1 && m.OldValue == "Old" && m.NewValue == "Gate")), Times.Once);
        }

        [Fact]
        public async Task TheCKeyListsNewRangeAddsTheNumberOfCLIQConnectCKeysTypedInTheExpandElementsCard()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.KeyRegistry);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.KeyRegistry);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            cKeys.Setup(c => c.CreateCKeysRange(It.IsAny<CreateCKeysRangeServerMessage>())).Returns(40);
            _program.Views.OnShow<VMExpandElements>(ViewType.ExpandElements, card =>
            {
                card.CmdParamsExpandElements.Quantity = 5;
                card.CmdParamsExpandElements.IsCLIQConnect = true;
                card.CmdExpandElements.Execute(card.CmdParamsExpandElements);
            });

            _program.ClassFactory.Commands.ResolveCommand<CmdShowExpandElementsCard>().Execute(new CmdParamsShowExpandElements { SystemContext = system });

            await ProgramFixture.Until(() => cKeys.Invocations.Any(i => i.Method.Name == nameof(ICKeysServiceContract.CreateCKeysRange)));
            cKeys.Verify(c => c.CreateCKeysRange(It.Is<CreateCKeysRangeServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDSystem == 8
                && m.HowManyCKeys == 5 && m.IsCLIQConnect)), Times.Once);
        }
    }
}
