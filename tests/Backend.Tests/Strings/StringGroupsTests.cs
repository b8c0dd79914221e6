using System.ComponentModel;
using System.Linq;
using Strings;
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
    }
}
