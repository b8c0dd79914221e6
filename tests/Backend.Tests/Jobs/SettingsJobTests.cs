using System;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Customization.Configuration;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.Setup;
using ViewModels.SetupOptions;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The settings the setup options frame offers, from its commands through the program as the
    /// start builds it to the configuration contracts.
    /// </summary>
    [Collection("IoC")]
    public class SettingsJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>The setup options frame as the frame class factory builds it.</summary>
        private VMSetupOptions SetupOptions() =>
            new VMSetupOptions(_program.ClassFactory, new TimeZoneServices.TimeZoneService.TimeZoneService(_program.ClassFactory, new global::TimeZoneService.IanaTimeZoneFormatter()));

        /// <summary>
        /// The email server's card, an option of the administration, shows what is stored; the
        /// server typed in is tried, and saved under the record version it was read with, and the
        /// card closes.
        /// </summary>
        [Fact]
        public async Task TheEmailServerConfigurationIsEditedTriedAndSavedFromItsCard()
        {
            await _program.SignInAtTheFactoryAsync();
            _program.Contract<IConfigurationServiceContract>().Setup(c => c.GetEmailServerConfiguration(It.Is<GetConfigurationDataEmailServerMessage>(m => m.AccessToken == "acc")))
                .Returns(new ConfigurationEmailServerSO { ServerName = "old.example", ServerPort = 25, Password = "kept", RecordVersion = 3 });
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            configuration.Setup(c => c.TestEmailServerConnection(It.IsAny<TestEmailServerConnectionServerMessage>())).Returns(true);
            configuration.Setup(c => c.SetEmailServerConfiguration(It.IsAny<SetConfigurationDataEmailServerMessage>())).Returns(4);
            var closed = _program.AskedToClose(ViewType.EmailConfigurationCard);
            _program.Views.OnShow<VMEmailServerConfigurationCard>(ViewType.EmailConfigurationCard, card =>
            {
                Assert.Equal("old.example", card.EmailServer);
                card.EmailServer = "smtp.example";
                card.EmailServerPort = 587;
                card.EmailServerUsername = "mailer";
                card.CmdTestEmailServerConfiguration.Execute(card.CmdParamsTestEmailServerConfiguration);
                card.CmdSaveEmailServerConfiguration.Execute(card.CmdParamsSaveEmailServerConfiguration);
            });
            var setup = SetupOptions();

            setup.CmdShowEmailServerConfiguration.Execute(setup.CmdParamsShowEmailServerConfiguration);

            await ProgramFixture.Until(closed);
            configuration.Verify(c => c.TestEmailServerConnection(It.Is<TestEmailServerConnectionServerMessage>(m => m.AccessToken == "acc" && m.SmtpServerAddress == "smtp.example" && m.SmtpServerPort == 587)), Times.Once);
            configuration.Verify(c => c.SetEmailServerConfiguration(It.Is<SetConfigurationDataEmailServerMessage>(m => m.AccessToken == "acc" && m.RecordVersion == 3
                && m.ServerName == "smtp.example" && m.ServerPort == 587 && m.ServerUsername == "mailer" && m.ServerPassword == "kept")), Times.Once);
        }

        /// <summary>
        /// A new DCS address goes through the connection operation under the record version read,
        /// and the card shows what the server stored.
        /// </summary>
        [Fact]
        public async Task ANewDCSAddressGoesThroughTheConnectionOperationAndTheCardShowsWhatWasStored()
        {
            await _program.SignInAsync();
            byte[] certificate = { 1, 2 };
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            int version = 4;
            configuration.Setup(c => c.GetDCSConfiguration(It.IsAny<GetConfigurationDataDCSMessage>())).Returns(() => new ConfigurationDCSSO
            {
                URL = version == 4 ? "https://old.example/" : "https://dcs.example/", CertificateID = certificate, RecordVersion = version,
                DeploymentEnvironment = new DCSDeploymentEnvironmentInformationSO { Description = "Production" }
            });
            configuration.Setup(c => c.SetDCSConnectionConfiguration(It.IsAny<SetConnectionConfigurationDataDCSServerMessage>())).Returns(() => version = 5);
            var closed = _program.AskedToClose(ViewType.UpdateDCS);
            VMDCSSettings shown = null;
            _program.Views.OnShow<VMDCSSettings>(ViewType.UpdateDCS, card =>
            {
                shown = card;
                card.URL = "https://dcs.example";
                card.CmdUpdateDCSSettings.Execute(card.CmdParamsUpdateDCSSettings);
            });

            SetupOptions().CmdShowDCSSettings.Execute(null);

            await ProgramFixture.Until(closed);
            configuration.Verify(c => c.SetDCSConnectionConfiguration(It.Is<SetConnectionConfigurationDataDCSServerMessage>(m => m.AccessToken == "acc" && m.RecordVersion == 4
                && m.URL == "https://dcs.example/" && m.CertificateID == certificate)), Times.Once);
            configuration.Verify(c => c.SetDCSDeploymentEnvironment(It.IsAny<SetDCSDeploymentEnvironmentServerMessage>()), Times.Never);
            Assert.Equal(5, shown.CmdParamsUpdateDCSSettings.RecordVersion);
        }
    }
}
