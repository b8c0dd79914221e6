using InternationalPhoneCodes;
using Xunit;

namespace Backend.Tests.InternationalPhoneCodes
{
    public class InternationalPhoneCodesServiceTests
    {
        [Fact]
        public void FindsACountrysCallingCodeAndNameByIsoCode()
        {
            var service = InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService();

            var spain = service.GetInternationalPhoneCodeByIso("ES");

            Assert.Equal("34", spain.CountryCode);
            Assert.Equal("Spain", spain.Name);
            Assert.Null(service.GetInternationalPhoneCodeByIso("es"));
        }
    }
}
