using System;
using System.Collections.Generic;
using OnlineMisc.Configuration;
using OnlineSOs.Misc;
using Types;
using Xunit;

namespace Backend.Tests.OnlineMisc
{
    public class ConfigurationAttributeTests
    {
        // Keys are the node name followed by the attribute name, as the reader's loader gives them.
        private static readonly ConfigurationAttributeFactory Factory = ConfigurationAttributeFactory.Create(
            "ServiceConfiguration__",
            new Dictionary<string, string>
            {
                { "ServiceConfiguration__TraceActive", "True" },
                { "ServiceConfiguration__PaperKeysOTPValidTime", "00:05:00" },
                { "ServiceConfiguration__BackupStorageManagerBaseLocation", "not a time" },
                { "ServiceConfiguration__Provider", "awskms" },
            });

        private static T Right<T>(Either<IConfigurationError, T> value) =>
            value.Match(e => throw new InvalidOperationException("error side"), v => v);

        [Fact]
        public void ReadsAndParsesThePresentAttributes()
        {
            Assert.True(Right(Factory.CreateBool(ConfigurationAttributeNames.TraceActive, ConfigurationError.CreateMissing).GetValue()));
            Assert.Equal(TimeSpan.FromMinutes(5),
                Right(Factory.CreateTimeSpan(ConfigurationAttributeNames.PaperKeysOtpValidTime, ConfigurationError.CreateMissing).GetValue()));
            Assert.Equal(SecureServerExternalSecurityProviderType.AwsKms,
                Right(Factory.CreateSecureServerExternalSecurityProviderType("Provider", ConfigurationError.CreateMissing).GetValue()));
        }

        [Fact]
        public void MissingAttributeGivesTheCallersErrorAndBadValueAnError()
        {
            ConfigurationError missing = null;
            var absent = Factory.CreateString("ServerCertificateID", n => missing = ConfigurationError.CreateMissingError(n)).GetValue();
            Assert.True(absent.IsLeft);
            Assert.Same(missing, absent.Match(e => e, v => null));

            Assert.True(Factory.CreateTimeSpan(ConfigurationAttributeNames.BackupStorageManagerBaseLocation, ConfigurationError.CreateMissing).GetValue().IsLeft);
        }
    }
}
