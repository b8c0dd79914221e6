using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.UI.ContextOptions;
using Moq;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Messages.Accesses;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Replies.Special;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Dialogs;
using Types.Entities.Systems;
using Types.Views;
using UIModel.Lockchart.UiItems;
using ViewModels.Dialogs;
using ViewModels.Lockchart;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The lock chart of the open system, as the frame class factory builds it, from the main
    /// menu's tile to the key accesses contract.
    /// </summary>
    [Collection("IoC")]
    public class LockchartJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The lock chart of a CLIQ Go system shows the key and cylinder the server sends with
        /// their access; the access changed on it is saved, and then nothing is pending.
        /// </summary>
        [Fact]
        public async Task ACliqGoLockChartShowsTheServersAccessAndSavesTheOneChanged()
        {
            var (accesses, lockchart, access) = await OpenALockChartOfOneAccessAsync();
            List<AuthorizationChangeDto> saved = null;
            accesses.Setup(a => a.UpdateAccess(It.IsAny<UpdateAccessesServerMessageSo>())).Callback((UpdateAccessesServerMessageSo m) => saved = m.AuthorizationChanges)
                .Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            Assert.Equal(AuthorizationType.Full, access.SideA);
            access.ChangeSideACommand.Execute(null);
            lockchart.SaveChanges.Execute(null);

            await ProgramFixture.Until(() => saved != null && !lockchart.HasChangesPending);
            var change = Assert.Single(saved);
            Assert.Equal((100, 1, AuthorizationSide.A), (change.ElementIdentity.ElementId, change.ElementIdentity.CylinderId, change.Side));
            accesses.Verify(a => a.UpdateAccess(It.Is<UpdateAccessesServerMessageSo>(m => m.AccessToken == JobSteps.Token && m.IdInstallation == 1 && m.IdSystem == 8)), Times.Once);
        }

        /// <summary>
        /// An access changed while the save runs is kept, and the next save sends it.
        /// </summary>
        [Fact]
        public async Task AnAccessChangedWhileTheSaveRunsIsSavedNext()
        {
            var (accesses, lockchart, access) = await OpenALockChartOfOneAccessAsync();
            var saves = new List<List<AuthorizationChangeDto>>();
            var sending = new SemaphoreSlim(0);
            var answer = new SemaphoreSlim(0);
            accesses.Setup(a => a.UpdateAccess(It.IsAny<UpdateAccessesServerMessageSo>())).Callback((UpdateAccessesServerMessageSo m) =>
            {
                saves.Add(m.AuthorizationChanges);
                sending.Release();
                answer.Wait(TimeSpan.FromSeconds(10));
            }).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            access.ChangeSideACommand.Execute(null);
            var changed = access.SideA;

            var first = lockchart.PerformSave();
            Assert.True(await sending.WaitAsync(TimeSpan.FromSeconds(10)));
            access.ChangeSideACommand.Execute(null);
            Assert.NotEqual(changed, access.SideA);
            answer.Release();
            Assert.True(await first);

            Assert.True(lockchart.HasChangesPending);
            answer.Release();
            Assert.True(await lockchart.PerformSave());
            Assert.Equal(2, saves.Count);
            Assert.Equal(access.SideA, Assert.Single(saves[1]).AuthorizationHistory.Last());
            Assert.False(lockchart.HasChangesPending);
        }

        /// <summary>
        /// Leaving the lock chart with an access changed asks whether to save it; Yes saves it.
        /// </summary>
        [Fact]
        public async Task LeavingTheLockChartSavesTheChangedAccessWhenTheUserSaysYes()
        {
            var (accesses, lockchart, access) = await OpenALockChartOfOneAccessAsync();
            accesses.Setup(a => a.UpdateAccess(It.IsAny<UpdateAccessesServerMessageSo>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            _program.Views.OnShow<VMMessage>(ViewType.MessageDialog, dialog => dialog.CmdButtonPressed.Execute(MessageDialogButtonType.Yes));
            access.ChangeSideACommand.Execute(null);

            Assert.True(await lockchart.CanLeave());
            accesses.Verify(a => a.UpdateAccess(It.IsAny<UpdateAccessesServerMessageSo>()), Times.Once);
            Assert.False(lockchart.HasChangesPending);
        }

        /// <summary>
        /// The lock chart of an open CLIQ Go system, as the main menu's tile opens it, once it
        /// shows the one access the server sends: key 100 on cylinder 1, Full on side A.
        /// </summary>
        private async Task<(Mock<IKeyAccessesServiceContract>, VmLockchart, LoadableLockchartAuthorizationItem)> OpenALockChartOfOneAccessAsync()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            var accesses = _program.Contract<IKeyAccessesServiceContract>();
            accesses.Setup(a => a.GetLockchartTotalItems(It.IsAny<ServerMessageWithSystemIdentitySo>())).Returns(new LockchartTotalItemsSo { CylinderCount = 1, ElementCount = 1 });
            accesses.Setup(a => a.GetKeyLockchartFragmentForExpandedKeyGroup(It.IsAny<GetLockchartFragmentByGroupServerMessageSo>())).Returns(JobSteps.Done(typeof(LockchartFragmentSo), new LockchartFragmentSo
            {
                Keys = new List<KeyProgrammingInfoSo> { new KeyProgrammingInfoSo { Id = 100, Name = "K", ProgrammingMode = CLIQProgrammingModeSO.Unprogrammed, KeyGroupType = KeyGroupType.Normal } },
                Cylinders = new List<CylinderProgrammingInfoSo> { new CylinderProgrammingInfoSo { Id = 1, Name = "C", SideA = CylinderSideTypeSO.Electronic, SideB = CylinderSideTypeSO.None } },
                Authorizations = new List<LockchartAuthorizationItemSo> { new LockchartAuthorizationItemSo { ElementId = 100, CylinderId = 1, SideA = AuthorizationType.Full } }
            }));
            // The frame class factory's own lock chart, of the active system.
            _program.Frames.OnFrame(FrameType.Lockchart, () => (VmLockchart)typeof(ClassFactoryFrames).GetMethod("CreateLockchartVm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));

            IContextOptionCommand tile = _program.Service<IContextOptionCommandsService>().GetContextOptionCommand(ContextOptionType.ShowLockChart);
            tile.Command.Execute(tile.CommandParameter);
            var lockchart = (VmLockchart)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.Lockchart)).ViewModel;
            // The lock chart control asks for the items it shows on the UI thread, whose context
            // the lock chart's loaders go back to.
            new UIThread().Post(_ => lockchart.DataSource.SetItemsRequest(0, 10, 0, 10), null);
            await ProgramFixture.Until(() => (lockchart.DataSource.Items?.GetAuthorization(0, 0) as LoadableLockchartAuthorizationItem)?.IsLoaded == true);
            var access = (LoadableLockchartAuthorizationItem)lockchart.DataSource.Items.GetAuthorization(0, 0);
            return (accesses, lockchart, access);
        }

        /// <summary>
        /// The UI thread's context, as the UI dispatcher runs inline here: what is posted to it
        /// runs at once, in it.
        /// </summary>
        private sealed class UIThread : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state)
            {
                SynchronizationContext before = Current;
                SetSynchronizationContext(this);
                try
                {
                    callback(state);
                }
                finally
                {
                    SetSynchronizationContext(before);
                }
            }
        }
    }
}
