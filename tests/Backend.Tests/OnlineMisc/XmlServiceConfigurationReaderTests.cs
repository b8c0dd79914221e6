using System;
using System.Collections.Generic;
using System.Diagnostics;
using OnlineMisc.Configuration;
using OnlineMisc.Logging;
using OnlineMisc.Utils;
using Xunit;

namespace Backend.Tests.OnlineMisc
{
    public class XmlServiceConfigurationReaderTests
    {
        private class Loader : IXmlConfigurationLoader
        {
            public Func<string, IReadOnlyDictionary<string, string>> Read;
            public IReadOnlyDictionary<string, string> ReadDataFromFile(string filename) => Read(filename);
        }

        private class Traces : IAuditEventTraces
        {
            public readonly List<string> Lines = new List<string>();
            public bool TraceActive => true;
            public TraceSource TraceSource => null;
            public void TraceMessage(string message) => Lines.Add(message);
            public void TraceException(Exception exception, string message = "") => Lines.Add("exception: " + message);
            public void TraceErrorMessage(string message) => Lines.Add("error: " + message);
            public void TraceWarningMessage(string message) => Lines.Add("warning: " + message);
            public void TraceBytes(string message, byte[] data) => Lines.Add(message);
        }

        private class Strategy : IServiceConfigurationReaderStrategy<XmlServiceConfiguration, ConfigurationAttributeFactory>
        {
            public XmlServiceConfiguration CreateDefault() => new XmlServiceConfiguration(false, "");

            public (XmlServiceConfiguration, IEnumerable<IConfigurationError>) Read(ConfigurationAttributeFactory attributes)
            {
                var trace = attributes.CreateBool(ConfigurationAttributeNames.TraceActive, ConfigurationError.CreateMissing).GetValue();
                var certificate = attributes.CreateString(ConfigurationAttributeNames.ServerCertificateId, ConfigurationError.CreateMissingError).GetValue();
                var errors = new ConfigurationErrorsCollector().Append(trace).Append(certificate).Collect();
                return (new XmlServiceConfiguration(trace.Match(e => false, v => v), certificate.Match(e => "", v => v)), errors);
            }
        }

        private static (XmlServiceConfiguration, Traces) Read(Func<string, IReadOnlyDictionary<string, string>> file)
        {
            var traces = new Traces();
            var reader = new XmlServiceConfigurationReader<XmlServiceConfiguration, ConfigurationAttributeFactory>(
                "bin", "service.xml", "Service", traces, new Loader { Read = file }, ConfigurationAttributeFactory.Create, new Strategy());
            return (reader.Read(), traces);
        }

        [Fact]
        public void ReadsTheServiceSettingsAndTracesWhatIsMissing()
        {
            var (configuration, traces) = Read(f => new Dictionary<string, string> { { "ServiceConfiguration__TraceActive", "true" } });

            Assert.True(configuration.TraceActive);
            Assert.Equal("", configuration.ServerCertificateID);
            Assert.Equal(new[] { "error: Missing critical xml configuration attribute ServerCertificateID" }, traces.Lines);
        }

        [Fact]
        public void UnreadableFileGivesTheDefaultsAndTracesTheException()
        {
            var (configuration, traces) = Read(f => throw new System.IO.FileNotFoundException(f));

            Assert.False(configuration.TraceActive);
            Assert.Single(traces.Lines);
            Assert.StartsWith("exception: Exception in xml configuration System.IO.FileNotFoundException", traces.Lines[0]);
        }
    }
}
