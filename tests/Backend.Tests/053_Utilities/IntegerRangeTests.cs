using System.Collections.Generic;
using Utilities;
using Xunit;

namespace Backend.Tests.Utilities
{
    public class IntegerRangeTests
    {
        [Fact]
        public void SettingABoundNotifiesItsName()
        {
            var range = new IntegerRange(1, 5);
            var changed = new List<string>();
            range.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            range.To = 9;
            range.From = 2;

            Assert.Equal(new[] { "To", "From" }, changed);
        }
    }
}
