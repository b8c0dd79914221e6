using Conversions.Installation;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Services;
using Moq;
using Utilities;
using Xunit;

namespace Backend.Tests.Conversions
{
    [Collection("IoC")]
    public class BrandingCodeConversionsTests
    {
        private static void UseService(int knownCode, string text)
        {
            var brandingCode = new Mock<IBrandingCode>();
            brandingCode.Setup(b => b.GetBrandingCodeString()).Returns(text);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.ServiceManager().GetService<IBrandingCodesService>().GetBrandingCodeByCode(knownCode)).Returns(brandingCode.Object);
            BrandingCodeValidator.ClassFactory = factory.Object;
            BrandingCodeFromClassFactoryProvider.ClassFactory = factory.Object;
        }

        [Fact]
        public void KnownCodeShowsItsBrandThroughTheService()
        {
            UseService(12, "12 - Brand");
            Assert.Equal("12 - Brand", BrandingCodeConversions.BrandingCodeToString("12", new BrandingCodeFromClassFactoryProvider()));
        }

        [Theory]
        [InlineData("13")]
        [InlineData("twelve")]
        [InlineData("")]
        public void UnknownNegativeOrNonNumericTextShowsUnknown(string text)
        {
            UseService(12, "12 - Brand");
            Assert.Equal(BrandingCodeConversions.Unknown, BrandingCodeConversions.BrandingCodeToString(text, new BrandingCodeFromClassFactoryProvider()));
        }
    }
}
