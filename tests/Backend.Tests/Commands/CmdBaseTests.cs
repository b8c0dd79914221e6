using System;
using System.Threading.Tasks;
using Commands;
using Commands.Base;
using Commands.CKeyList;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.Commands;
using Moq;
using Types.Entities.Systems;
using Types.General;
using Xunit;

namespace Backend.Tests.Commands
{
    /// <summary>
    /// The command base as the commands use it: delegates, job type, requery and notifications.
    /// </summary>
    [Collection("IoC")]
    public class CmdBaseTests
    {
        private readonly JobManager.JobManager _jobs = new JobManager.JobManager();
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IWPFCommandManager> _commandManager = new Mock<IWPFCommandManager>();

        public CmdBaseTests()
        {
            _factory.Setup(f => f.Managers.JobManager()).Returns(_jobs);
            CmdBase.ClassFactory = _factory.Object;
            JobManager.Job.ClassFactory = _factory.Object;
            CmdBase.WPFCommandManager = _commandManager.Object;
        }

        [Fact]
        public void RelayCommandAsksItsPredicateAndRunsItsActionWithTheParameter()
        {
            object seen = null;
            RelayCommand cmd = RelayCommand.CreateFrom(p => (int)p > 0, p => seen = p);

            Assert.True(cmd.CanExecute(1));
            Assert.False(cmd.CanExecute(0));
            cmd.Execute(5);
            Assert.Equal(5, seen);
        }

        [Fact]
        public void RefreshAndCanExecuteChangedGoThroughTheCommandManager()
        {
            RelayCommand cmd = RelayCommand.CreateFrom(() => { });
            EventHandler handler = (s, e) => { };

            cmd.CanExecuteChanged += handler;
            cmd.Refresh();

            _commandManager.VerifyAdd(m => m.RequerySuggested += handler, Times.Once());
            _commandManager.Verify(m => m.InvalidateRequerySuggested(), Times.Once());
        }

        [Fact]
        public void CommandIsDisabledWhileAJobOfItsTypeRuns()
        {
            var cmd = new CmdRestoreBackup();
            var parameter = new CmdParamsRestoreBackup { Data = Mock.Of<IBackupInformation>() };

            Assert.True(cmd.CanExecute(parameter));
            using (_jobs.StartJob(JobType.RestoreBackup))
            {
                Assert.False(cmd.CanExecute(parameter));
            }
            Assert.True(cmd.CanExecute(parameter));
        }

        [Fact]
        public async Task TaskExecuteRunsAsAJobThatEndsAlsoWhenTheTaskFails()
        {
            var key = Mock.Of<ICKey>(k => k.CKeyType == CKeyType.CKey);
            var context = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock }.Object;
            bool runningAsJob = false;
            _factory.Setup(f => f.Managers.ActionManager().SystemActions(context).CKeysActions.DeleteCKeyAsync(key))
                .Returns(async () =>
                {
                    runningAsJob = _jobs.ExistJobByType(JobType.CKeyManage);
                    await Task.Yield();
                    throw new InvalidOperationException();
                });
            var cmd = new CmdDeleteSelectedCKey();

            await Assert.ThrowsAsync<InvalidOperationException>(
                () => cmd.ExecuteAsync(new CmdParamsDeleteSelectedCKey { CKey = key, SystemContext = context }));

            Assert.True(runningAsJob);
            Assert.False(_jobs.ExistJobByType(JobType.CKeyManage));
        }
    }
}
