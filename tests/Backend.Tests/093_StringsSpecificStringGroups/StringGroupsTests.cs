using System.ComponentModel;
using System.Linq;
using Strings;
using Strings.SpecificStringGroups;
using Xunit;

namespace Backend.Tests.Strings
{
    public class StringGroupsTests
    {
        [Fact]
        public void EveryGroupExistsAndEveryTextHasADefault()
        {
            // The languages service reads the DefaultValue of every string property of every group.
            var groups = new StringGroups();
            foreach (var groupProperty in typeof(StringGroups).GetProperties().Where(p => typeof(StringGroupBase).IsAssignableFrom(p.PropertyType)))
            {
                Assert.NotNull(groupProperty.GetValue(groups));
                foreach (var text in groupProperty.PropertyType.GetProperties().Where(p => p.PropertyType == typeof(string)))
                    Assert.True(text.GetCustomAttributes(typeof(DefaultValueAttribute), true).Any(), groupProperty.Name + "." + text.Name);
            }
        }

        [Fact]
        public void GroupConstructorFillsDefaultTexts()
        {
            Assert.Equal("No error", new StringGroup_Backups().General_NoError);
            Assert.Null(new StringGroup_CustomExceptions().UnknownException);
        }

        [Fact]
        public void SettingATextAnnouncesItsPropertyName()
        {
            var group = new StringGroup_CustomExceptions();
            string changed = null;
            group.PropertyChanged += (s, e) => changed = e.PropertyName;

            group.OnlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException = "x";

            Assert.Equal(nameof(group.OnlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException), changed);
            Assert.Equal("x", group.OnlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException);
        }
    }
}
