using CustomExceptions.Entities.KeyGroups;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOUtils.Conversions;
using Optional;
using Types.Entities.Systems;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class KeyGroupSOConversionsTests
    {
        private static KeyGroupWithKeyCountSo Listed(KeyGroupSOType type, int keys)
        {
            var group = new KeyGroupSO { ID = 7, Name = Option.None<string>(), KeyGroupType = type, RecordVersion = 3 };
            group.CLIQIdentity.Group = 12;
            group.CLIQIdentity.ID = 5;
            group.Lockings.Flags = 0x02;
            return new KeyGroupWithKeyCountSo
            {
                KeyGroupSoWithExternalKeyValueData = new KeyGroupSOWithExternalKeyValueData { Group = group },
                TotalOfElectronicKeys = keys
            };
        }

        [Fact]
        public void ListedGroupBecomesAKeyGroupWithItsKeyCount()
        {
            var group = KeyGroupSOConversions.KeyGroupSOToKeyGroup(Listed(KeyGroupSOType.Temporary, 3), null);

            Assert.Equal(string.Empty, group.Name);
            Assert.Equal(KeyGroupType.DynamicKey, group.KeyGroupType);
            Assert.Equal(12, group.CLIQIdentity.Group);
            Assert.Equal(5, group.CLIQIdentity.ID);
            Assert.True(group.Lockings.Programmed);
            Assert.True(group.HasElectronicKeys);
            Assert.Equal(3, group.NumberOfElectronicKeys);

            Assert.False(KeyGroupSOConversions.KeyGroupSOToKeyGroup(Listed(KeyGroupSOType.Normal, 0), null).HasElectronicKeys);
        }

        [Fact]
        public void AnUnknownGroupTypeIsRejected()
        {
            Assert.Throws<KeyGroupTypeNotValidException>(() => KeyGroupSOConversions.KeyGroupSOToKeyGroup(Listed(KeyGroupSOType.Unknown, 1), null));
            Assert.Throws<KeyGroupTypeNotValidException>(() => KeyGroupSOConversions.ByteToKeyGroupSOType(0));
        }
    }
}
