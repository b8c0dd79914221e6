using OnlineSOs.Entities.SubEntities.General;
using OnlineSOUtils.Conversions;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class MiscSOConversionsTests
    {
        [Fact]
        public void LockingsTravelAsTheirFlagByte()
        {
            // Programmed (2) and ManuallyIgnored (16): the flags stay, the lock is ignored.
            var lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(new EntityLockingsSO { Flags = 0x12 });

            Assert.True(lockings.Programmed);
            Assert.True(lockings.ManuallyIgnored);
            Assert.False(lockings.Calculated || lockings.Exported || lockings.Manually || lockings.CurrentlyHandOut);
            Assert.False(lockings.Locked);
            Assert.True(lockings.HasFlagsLockedByObject());

            Assert.Equal(0x12, MiscSOConversions.EntityLockingsToEntityLockingSO(lockings).Flags);
        }

        [Fact]
        public void IgnoringTheLockHidesOnlyTheSystemFlags()
        {
            var lockings = MiscSOConversions.EntityLockingsSOToEntityLocking(new EntityLockingsSO { Flags = 0x28 });
            Assert.True(lockings.Locked);

            lockings.ManuallyIgnored = true;
            Assert.False(lockings.IsFlagLockedBySystemAndObject(global::Types.Entities.Misc.EntityLockingsType.Manually));
            Assert.True(lockings.IsFlagLockedBySystemAndObject(global::Types.Entities.Misc.EntityLockingsType.CurrentlyHandOut));
            Assert.False(lockings.Locked);
        }
    }
}
