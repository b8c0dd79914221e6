using System;
using System.Threading;
using DesktopLibrary.SystemDesktop;
using Xunit;

namespace Backend.Tests.DesktopLibrary
{
    public class GenericTimerTests
    {
        [Fact]
        public void AOneShotTimerCallsBackOnceAndThenStandsStill()
        {
            var calls = 0;
            var called = new ManualResetEventSlim();
            var timer = new GenericTimer();
            timer.Start(TimeSpan.FromMilliseconds(10), false, () => { Interlocked.Increment(ref calls); called.Set(); });

            Assert.True(called.Wait(TimeSpan.FromSeconds(5)));
            Thread.Sleep(100);
            Assert.Equal(1, calls);
            Assert.False(timer.Enabled);
            timer.Dispose();
        }
    }
}
