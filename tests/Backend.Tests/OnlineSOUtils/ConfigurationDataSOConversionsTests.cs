using System;
using OnlineSOs.Entities;
using OnlineSOUtils.Conversions;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class ConfigurationDataSOConversionsTests
    {
        [Fact]
        public void DCSSettingsKeepTheirEnvironmentAndOptionalCertificate()
        {
            var so = new ConfigurationDCSSO { URL = "https://dcs.local", CertificateID = new byte[] { 1, 2 }, RecordVersion = 4, CertificateInformation = null,
                DeploymentEnvironment = new DCSDeploymentEnvironmentInformationSO { URL = "https://env.local", Description = "Test" } };

            var settings = ConfigurationDataSOConversions.DCSSettingsSOToDCSSettings(so);
            Assert.Equal("https://dcs.local", settings.DCSURL);
            Assert.Equal("Test", settings.DeploymentEnvironment.Description);
            Assert.NotNull(settings.CertificateInformation);
            Assert.Null(settings.CertificateInformation.Name);

            so.CertificateInformation = new CertificateInformationSO { Name = "dcs", Issuer = "ca", ID = new byte[] { 9 } };
            Assert.Equal("ca", ConfigurationDataSOConversions.DCSSettingsSOToDCSSettings(so).CertificateInformation.Issuer);
        }

        [Fact]
        public void AutomaticBackupTimesArriveAsUtcTimesOfDay()
        {
            var start = new TimeSpan(22, 30, 45);
            var so = new ConfigurationAutomaticBackupSettingsSO { EnableAutomaticBackups = true, StartAutomaticBackupsTime = start, EndAutomaticBackupsTime = TimeSpan.Zero };

            var settings = ConfigurationDataSOConversions.AutomaticBackupSettingsSOToAutomaticBackupSettings(so);

            DateTime local = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 22, 30, 0).ToLocalTime();
            Assert.Equal(new TimeSpan(local.Hour, local.Minute, 0), settings.StartAutomaticBackupsTime);
            Assert.Equal(0, settings.StartAutomaticBackupsTime.Seconds);
            Assert.True(settings.EnableAutomaticBackups);
        }
    }
}
