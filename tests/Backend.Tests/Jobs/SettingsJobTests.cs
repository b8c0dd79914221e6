using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Interfaces.Entities.Misc;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.Customization.SetupOptions;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using ViewModels.Setup;
using ViewModels.SetupOptions;
using ViewModels.TimeZones;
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
        /// The options changed in the frame are saved together: the user's through the user
        /// options' field operation, the computer's programming device through the computer's
        /// operation; no operation serves the installation's, which were never read.
        /// </summary>
        [Fact]
        public async Task TheUserAndComputerOptionsChangedInTheFrameAreSavedThroughTheirOperations()
        {
            await _program.SignInAsync();
            var options = _program.Contract<ISetupOptionsServiceContract>();
            var setup = SetupOptions();
            setup.UserSetupData.LockchartFlipped = false;
            setup.ComputerSetupData.LocalPDPort = 3;
            setup.ComputerSetupData.LocalPDPortSpeed = 9600;

            setup.CmdSaveSetupOptionsAndClose.Execute(setup.CmdParamsSaveSetupOptionsAndClose);

            await ProgramFixture.Until(() => options.Invocations.Any(i => i.Method.Name == nameof(ISetupOptionsServiceContract.SetLocalPDComputerSetupOptions)));
            Assert.Null(setup.InstallationSetupData);
            options.Verify(o => o.SetUserSetupOptionsField(It.Is<SetUserSetupOptionsFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDField == 1 && m.Value == "F")), Times.Once);
            options.Verify(o => o.SetLocalPDComputerSetupOptions(It.Is<SetLocalPDComputerSetupOptionsServerMessage>(m => m.AccessToken == JobSteps.Token && m.Port == 3 && m.Speed == 9600)), Times.Once);
            Assert.False(_program.Service<ISetupOptionsService>().UserOptions.Lockchart.LockchartFlipped);
        }

        /// <summary>
        /// The frame's time zone button opens the picker, as the view class factory builds it; a
        /// region is no zone, a city is, and the one assigned goes into the frame's computer
        /// options and closes the picker. (No operation keeps it: it lasts the session.)
        /// </summary>
        [Fact]
        public async Task TheTimeZonePickedGoesIntoTheFramesComputerOptionsAndThePickerCloses()
        {
            await _program.SignInAsync();
            var closed = _program.AskedToClose(ViewType.SelectTimeZone);
            bool regionAssignable = true;
            _program.Views.OnShow<VMSelectTimeZones>(ViewType.SelectTimeZone, picker =>
            {
                IIANATimeZoneItem europe = picker.TimeZones.Single(a => a.Name == "Europe");
                europe.IsSelected = true;
                regionAssignable = picker.CmdAssignTimeZone.CanExecute(picker.CmdParamsAssignTimeZone);
                europe.Children.Single(z => z.TreeViewItemName == "Madrid").IsSelected = true;
                picker.CmdAssignTimeZone.Execute(picker.CmdParamsAssignTimeZone);
            }, () => new VMSelectTimeZones(_program.ClassFactory, new TimeZoneServices.TimeZoneService.TimeZoneService(_program.ClassFactory, new global::TimeZoneService.IanaTimeZoneFormatter())));
            var setup = SetupOptions();

            setup.CmdSelectTimeZone.Execute(null);

            Assert.True(closed());
            Assert.False(regionAssignable);
            Assert.Equal("Europe/Madrid", setup.ComputerSetupData.ComputerTimeZone);
        }

        /// <summary>
        /// The language chosen in the frame is the languages service's current one, and the
        /// main window's buttons read their texts again. (The fixture's languages service is
        /// faked: a language holds its flag, a WPF image, which does not load here.)
        /// </summary>
        [Fact]
        public async Task TheLanguageChosenIsSetAndTheMainWindowsButtonsReadTheirTextsAgain()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.SystemList);
            await ProgramFixture.Until(() => main.FastButtons != null);
            var reread = new List<string>();
            ((INotifyPropertyChanged)main.FastButtons[0]).PropertyChanged += (s, e) => reread.Add(e.PropertyName);
            var languages = Mock.Get(_program.Service<ILanguagesService>());
            languages.Invocations.Clear();

            SetupOptions().CurrentLanguage = "en";

            languages.Verify(l => l.SetCurrentLanguage("en"), Times.Once);
            Assert.Contains("Text", reread);
        }

        /// <summary>
        /// The email server's card, an option of the administration, shows what is stored; the
        /// server typed in is tried, and saved under the record version it was read with, and the
        /// card closes.
        /// </summary>
        [Fact]
        public async Task TheEmailServerConfigurationIsEditedTriedAndSavedFromItsCard()
        {
            await _program.SignInAtTheFactoryAsync();
            _program.Contract<IConfigurationServiceContract>().Setup(c => c.GetEmailServerConfiguration(It.Is<GetConfigurationDataEmailServerMessage>(m => m.AccessToken == JobSteps.Token)))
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
            configuration.Verify(c => c.TestEmailServerConnection(It.Is<TestEmailServerConnectionServerMessage>(m => m.AccessToken == JobSteps.Token && m.SmtpServerAddress == "smtp.example" && m.SmtpServerPort == 587)), Times.Once);
            configuration.Verify(c => c.SetEmailServerConfiguration(It.Is<SetConfigurationDataEmailServerMessage>(m => m.AccessToken == JobSteps.Token && m.RecordVersion == 3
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
            configuration.Verify(c => c.SetDCSConnectionConfiguration(It.Is<SetConnectionConfigurationDataDCSServerMessage>(m => m.AccessToken == JobSteps.Token && m.RecordVersion == 4
                && m.URL == "https://dcs.example/" && m.CertificateID == certificate)), Times.Once);
            configuration.Verify(c => c.SetDCSDeploymentEnvironment(It.IsAny<SetDCSDeploymentEnvironmentServerMessage>()), Times.Never);
            Assert.Equal(5, shown.CmdParamsUpdateDCSSettings.RecordVersion);
        }
    }
}
