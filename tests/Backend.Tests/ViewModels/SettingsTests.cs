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
using Heimdal.ClassFactories.Parts;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.ClassFactories.Services;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using IoCContainer;
using Managers.MessagesManager;
using MessagesManager.Messages.Customization;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Misc;
using ParametersManager;
using ParametersManager.Parameters.DateTimePicker;
using Types.UI;
using Types.Views;
using ViewModels.DateTimer;
using ViewModels.Setup;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The date and time cards' buttons and the e-mail server card's save that meets another
    /// user's, run through the commands, actions and services the program joins, down to the
    /// mocked entity containers; the commands and the action sets are registered as the
    /// program's configuration names them.
    /// </summary>
    [Collection("IoC")]
    public class SettingsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly MessageManager _messages;
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IConfigurationEntityContainer> _configuration = new Mock<IConfigurationEntityContainer>();

        public SettingsTests()
        {
            _messages = JoinAsTheProgram(_factory, _parameters, new List<(string, ViewType)>());
            _factory.Setup(f => f.Services.Customization).Returns(new ClassFactoryServicesCustomization());
            var customization = new Mock<ICustomizationDataContainer>();
            customization.As<IDataContainer>().Setup(d => d.GetEntityContainer<IConfigurationEntityContainer>()).Returns(_configuration.Object);
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>()).Returns(customization.Object);
            Service<IConfigurationService>(new ConfigurationService(_factory.Object));
            CmdBase.ClassFactory = _factory.Object;

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            IoC.RegisterComponent(typeof(IMessageManager), typeof(MessageManager), InstancingMode.Singleton).SingletonInstance = _messages;
            RegisterAsConfigured(typeof(ICustomizationActions));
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
    }
}
