using System;
using CustomExceptions.Entities.AACompanyCode;
using CustomExceptions.Entities.Installation;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOUtils.Conversions;
using Types.General;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class InstallationSOConversionsTests
    {
        private static InstallationSO Site(InstallationSOType type, byte company) => new InstallationSO
        {
            ID = 3, Name = "Depot", InstallationType = type, AACompanyCode = company, IDReseller = 8, Guid = Guid.NewGuid()
        };

        [Fact]
        public void InstallationComesBackAsItWasSent()
        {
            var so = Site(InstallationSOType.Reseller, 0x02);
            var installation = InstallationSOConversions.InstallationSOToInstallation(so);

            Assert.Equal(InstallationType.Reseller, installation.InstallationType);
            Assert.Equal(AACompanyCode.Belderia, installation.AACompanyCode);

            var back = InstallationSOConversions.InstallationToInstallationSO(installation);
            Assert.Equal(so.Guid, back.Guid);
            Assert.Equal(8, back.IDReseller);
            Assert.Equal((byte)0x02, back.AACompanyCode);
            Assert.Null(InstallationSOConversions.InstallationSOToInstallation(null));
        }

        [Fact]
        public void UnknownTypeOrCompanyIsRejected()
        {
            Assert.Throws<InstallationTypeNotValidException>(() => InstallationSOConversions.InstallationSOToInstallation(Site(InstallationSOType.Unknown, 0x02)));
            Assert.Throws<AACompanyCodeNotValidException>(() => InstallationSOConversions.InstallationSOToInstallation(Site(InstallationSOType.Physical, 0x50)));
        }
    }
}
