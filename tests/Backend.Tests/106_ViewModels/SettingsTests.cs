using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Alvelio;
using Commands.AdminTool;
using Commands.Base;
using Commands.DateTimePicker;
using Commands.ElectronicProducts;
using Commands.PDList;
using Commands.SetupOptions;
using Commands.TimeZone;
using CustomizationServices.ConfigurationService;
using CustomizationServices.ConfigurationService.ConfigurationDataParts;
using CustomizationServices.SetupOptionsService;
using Heimdal.ClassFactories.Parts;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.ClassFactories.Services;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Misc;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using IoCContainer;
using Managers.MessagesManager;
using MessagesManager.Messages.Customization;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.LanguageSelector;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Misc;
using ParametersManager;
using ParametersManager.Parameters.DateTimePicker;
using TimeZoneService;
using Types.Services.Users.UserRights;
using Types.UI;
using Types.Views;
using ViewModels.DateTimer;
using ViewModels.Setup;
using ViewModels.SetupOptions;
using ViewModels.TimeZones;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The settings as the setup options view model offers them, each run through the commands,
    /// actions and services the program joins, down to the mocked entity containers; the commands
    /// and the action sets are registered as the program's configuration names them.
    /// </summary>
    [Collection("IoC")]
    public class SettingsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly MessageManager _messages;
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<ISetupOptionsEntityContainer> _setupOptions = new Mock<ISetupOptionsEntityContainer>();
        private readonly Mock<IConfigurationEntityContainer> _configuration = new Mock<IConfigurationEntityContainer>();
        private readonly Mock<IApplicationContextService> _context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IApplicationContextServiceLocalPDSettings> _localPD = new Mock<IApplicationContextServiceLocalPDSettings>();
        private readonly Mock<ICLIQAPIService> _cliqApi = new Mock<ICLIQAPIService>();
        private readonly List<(string, ViewType)> _views = new List<(string, ViewType)>();

        public SettingsTests()
        {
            _messages = JoinAsTheProgram(_factory, _parameters, _views);
            _factory.Setup(f => f.Services.Customization).Returns(new ClassFactoryServicesCustomization());
            var customization = new Mock<ICustomizationDataContainer>();
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<ISetupOptionsEntityContainer>()).Returns(_setupOptions.Object);
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<IConfigurationEntityContainer>()).Returns(_configuration.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>()).Returns(customization.Object);
            Service<ISetupOptionsService>(new SetupOptionsService(_factory.Object));
            Service<IConfigurationService>(new ConfigurationService(_factory.Object));
            Service(_context.Object);
            Service(_cliqApi.Object);
            _context.Setup(c => c.Installation.CurrentInstallation.ID).Returns(7);
            _context.Setup(c => c.User.AuthenticatedUser.ID).Returns(5);
            _context.Setup(c => c.Computer.IDComputer).Returns("PC1");
            _context.Setup(c => c.User.UserRights.HasRight(UserRightItemType.Installations)).Returns(true);
            _context.Setup(c => c.LocalPDSettings).Returns(_localPD.SetupAllProperties().Object);
            CmdBase.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            IoC.RegisterComponent(typeof(IMessageManager), typeof(MessageManager), InstancingMode.Singleton).SingletonInstance = _messages;
            RegisterAsConfigured(typeof(ISetupOptionsActions), typeof(IPDSetupActions), typeof(ICustomizationActions), typeof(ITimeZoneActions), typeof(IComputerSetupOptionsLocalPD));
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        /// <summary>
        /// The class factory's message and parameter managers, commands, action sets and action
        /// manager as the program joins them; the views asked to open and close are noted.
        /// </summary>
        internal static MessageManager JoinAsTheProgram(Mock<IClassFactory> factory, ParameterManager parameters, List<(string, ViewType)> views)
        {
            factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            var messages = new MessageManager(factory.Object);
            messages.Subscribe<OpenViewMessage>(m => views.Add(("open", m.ViewType)));
            messages.Subscribe<CloseViewMessage>(m => views.Add(("close", m.ViewType)));
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages);
            factory.Setup(f => f.Managers.ParameterManager()).Returns(parameters);
            factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            factory.Setup(f => f.Managers.ActionManager()).Returns(() => new global::Actions.ActionManager(factory.Object));
            return messages;
        }

        private void Service<TService>(TService service) =>
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service);

        /// <summary>
        /// The commands and the named components as the loader registers them from the program's
        /// configuration.
        /// </summary>
        internal static void RegisterAsConfigured(params Type[] interfaces)
        {
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            foreach (XmlElement command in doc.GetElementsByTagName("Command"))
            {
                Type type = types.FirstOrDefault(t => t.Name == command.InnerText && t.Namespace.StartsWith("Commands"));
                if (type != null)
                    IoC.RegisterComponent(type, type, InstancingMode.Transient);
            }
            foreach (Type contract in interfaces)
            {
                XmlElement component = doc.GetElementsByTagName("Component").Cast<XmlElement>().Single(c => c.GetAttribute("Interface") == contract.Name);
                IoC.RegisterComponent(contract, types.Single(t => t.Name == component.GetAttribute("Type")), InstancingMode.Instanced);
            }
        }

        private VMSetupOptions SetupOptions() =>
            new VMSetupOptions(_factory.Object, new global::TimeZoneServices.TimeZoneService.TimeZoneService(_factory.Object, new IanaTimeZoneFormatter()));

        [Fact]
        public void The_picker_buttons_move_the_value_shown_until_the_card_closes()
        {
            _parameters.AddParameter(new DateTimePickerParameter(DateTimePickerType.DateAndTime, new DateTime(2026, 3, 31, 23, 30, 0), "end"));
            var date = new VMDateTimeCard(_factory.Object, _messages, _parameters);
            var time = new VMTimeCard(_factory.Object, _messages, _parameters);

            date.CmdSubstractMonths.Execute(null);
            date.CmdAddDays.Execute(null);
            date.Dispose();
            time.CmdAddHours.Execute(null);
            time.Dispose();
            time.CmdAddMinutes.Execute(null);

            // 31 March less a month is 28 February, a day on is 1 March; the hour goes round the
            // clock on the same day; a closed card moves no more.
            Assert.Equal(new DateTime(2026, 3, 1, 23, 30, 0), date.DateTime);
            Assert.Equal(new TimeSpan(0, 30, 0), time.Time);
        }

        [Fact]
        public void The_time_zone_chosen_in_the_picker_goes_to_the_setup_options_that_asked_for_it()
        {
            var setup = SetupOptions();
            setup.CmdSelectTimeZone.Execute(null);
            var picker = new VMSelectTimeZones(_factory.Object, new global::TimeZoneServices.TimeZoneService.TimeZoneService(_factory.Object, new IanaTimeZoneFormatter()));
            IIANATimeZoneItem europe = picker.TimeZones.Single(a => a.Name == "Europe");

            europe.IsSelected = true;
            Assert.False(picker.CmdAssignTimeZone.CanExecute(picker.CmdParamsAssignTimeZone));
            europe.Children.Single(z => z.TreeViewItemName == "Madrid").IsSelected = true;
            picker.CmdAssignTimeZone.Execute(picker.CmdParamsAssignTimeZone);

            Assert.Equal("Europe/Madrid", setup.ComputerSetupData.ComputerTimeZone);
            Assert.Equal(new[] { ("open", ViewType.SelectTimeZone), ("close", ViewType.SelectTimeZone) }, _views);
        }

        [Fact]
        public void Saving_all_setup_options_saves_the_user_and_computer_parts_where_no_installation_part_was_loaded()
        {
            _setupOptions.Setup(c => c.SaveInstallationSetupOptionsToDatabaseAsync(It.IsAny<int>(), It.IsAny<IInstallationSetupOptionsCombinedData>())).Throws<NotSupportedException>();
            var setup = SetupOptions();
            setup.UserSetupData.LockchartFlipped = true;
            setup.ComputerSetupData.LocalPDPort = 3;
            setup.ComputerSetupData.LocalPDPortSpeed = 9600;

            setup.CmdSaveSetupOptionsAndClose.Execute(setup.CmdParamsSaveSetupOptionsAndClose);

            Assert.Null(setup.InstallationSetupData);
            _setupOptions.Verify(c => c.SaveUserSetupOptionsFieldAsync(7, 5, 1, true), Times.Once);
            _setupOptions.Verify(c => c.SaveLocalPDComputerSetupOptionsAsync("PC1", 3, 9600), Times.Once);
            Assert.Equal(("close", ViewType.SetupOptions), Assert.Single(_views));
        }

        [Fact]
        public async Task An_email_server_save_that_met_another_users_shows_theirs_and_the_next_save_goes_under_their_version()
        {
            var theirs = new ConfigurationDataEmailServer { EmailServer = "theirs.example", EmailServerPort = 465, EmailServerPassword = ProtectedString.From("p"), RecordVersion = 4 };
            _configuration.SetupSequence(c => c.GetConfigurationDataEmailServer())
                .Returns(new ConfigurationDataEmailServer { EmailServer = "old.example", EmailServerPort = 25, EmailServerPassword = ProtectedString.From("p"), RecordVersion = 3 })
                .Returns(new ConfigurationDataEmailServer()).Returns(theirs).Returns(new ConfigurationDataEmailServer());
            _configuration.Setup(c => c.SetConfigurationDataEmailServerAsync(3, It.IsAny<IConfigurationDataEmailServer>())).ThrowsAsync(new global::CustomExceptions.Online.Edit.OnlineEditConflictException());
            global::Actions.Utils.HandlerConflicts.ClassFactory = _factory.Object;
            var card = new VMEmailServerConfigurationCard(_factory.Object);

            card.EmailServer = "mine.example";
            await card.CmdSaveEmailServerConfiguration.ExecuteAsync(card.CmdParamsSaveEmailServerConfiguration);
            Assert.Equal(("theirs.example", 465), (card.EmailServer, card.EmailServerPort));
            await card.CmdSaveEmailServerConfiguration.ExecuteAsync(card.CmdParamsSaveEmailServerConfiguration);

            _configuration.Verify(c => c.SetConfigurationDataEmailServerAsync(4, It.Is<IConfigurationDataEmailServer>(d => d.EmailServer == "theirs.example")), Times.Once);
            card.Dispose();
        }

        [Fact]
        public void The_languages_are_offered_and_the_one_chosen_is_the_current_one()
        {
            var languages = new Mock<ILanguagesService>();
            Service(languages.Object);
            bool told = false;
            _messages.Subscribe<CurrentLanguageHasChangedMessage>(m => told = true);
            var setup = SetupOptions();

            setup.CurrentLanguage = "en";

            Assert.Same(languages.Object.Languages, setup.Languages);
            languages.Verify(l => l.SetCurrentLanguage("en"), Times.Once);
            Assert.True(told);
        }
    }
}
