using System;
using System.Linq;
using CustomExceptions;
using CustomExceptions.Entities.AAKeys;
using Xunit;

namespace Backend.Tests.CustomExceptions
{
    public class ExceptionDataTests
    {
        private static string[] Lines(string text) => text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        [Fact]
        public void ReportHasHeaderAtMostThreeInnerLevelsAndOneCustomDataBanner()
        {
            var e = new Exception("outer", new Exception("1", new Exception("2", new Exception("3", new Exception("4")))));
            var data = new ExceptionData(e);
            data.AddCustomData("A = 1");
            data.AddCustomData("B = 2");

            var lines = Lines(data.ToString());
            Assert.Equal("Full name: System.Exception", lines[0]);
            Assert.Equal("Message: outer", lines[1]);
            Assert.Equal(3, lines.Count(l => l.StartsWith("InnerException: ")));
            Assert.Equal(1, lines.Count(l => l == "***** Custom Data *****"));
            Assert.Equal(new[] { "A = 1", "B = 2" }, lines.SkipWhile(l => l != "***** Custom Data *****").Skip(1).Take(2));
        }

        [Fact]
        public void ExceptionReportLeavesOutUnsetValues()
        {
            var lines = Lines(new AAKeyNotPossibleToRegisterInDCSException(5).ToString());

            Assert.Contains("ID = 5", lines);
            Assert.Contains("AACompanyCode = 0", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("CLIQIdentityGroup"));
        }
    }
}
