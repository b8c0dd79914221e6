using System;
using Interfaces.Managers;
using Moq;
using Transceivers.Online.Dispatchers;
using Types.General;
using Xunit;

namespace Backend.Tests.TransceiversOnline
{
    public class WebJobRunnerTests
    {
        [Fact]
        public void CallRunsAsAJobOfTheGivenTypeAndTheJobEndsOnError()
        {
            var job = Mock.Of<IJob>();
            var jobManager = new Mock<IJobManager>();
            jobManager.Setup(m => m.StartJob(JobType.RefreshAccessToken)).Returns(job);
            var runner = new WebJobRunner(jobManager.Object);

            Assert.Equal(7, runner.RunWithTokenRefresh(() => 7, 0, JobType.RefreshAccessToken));
            var error = new InvalidOperationException();
            Assert.Same(error, Assert.Throws<InvalidOperationException>(() => runner.RunWithTokenRefresh<int>(() => throw error, 0, JobType.RefreshAccessToken, false, false)));

            jobManager.Verify(m => m.FinalizeJob(job), Times.Exactly(2));
            Assert.Equal(1, runner.RunWithTokenRefresh(() => 1));
            jobManager.Verify(m => m.StartJob(It.IsAny<JobType>()), Times.Exactly(2));
        }
    }
}
