using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Xml;
using Actions.Customization;
using Actions.ElectronicInformation;
using Actions.Main;
using Actions.SystemCYMENEXGenerator;
using Actions.WipeCenter;
using Alvelio;
using Alvelio.ViewModels;
using CommandManager;
using Commands.KeyList;
using Commands.Base;
using ContextOptionsService.UserAuthorization;
using CustomizationServices.ContextOptionsService;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.Utils;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Controls;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.UI.ContextOptions;
using IoCContainer;
using Managers.MessagesManager;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Main;
using MessagesManager.Messages.UserAuthentication;
using MessagesManager.Messages.ViewManager;
using Moq;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using UIModel.UIRestrictions;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The main window's view model joined by the real message manager to the main and
    /// customization actions, which ask the frame manager for frames.
    /// </summary>
    [Collection("IoC")]
    public class MainWindowTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly MessageManager _messages;
        private readonly List<FrameType> _asked = new List<FrameType>();

        public MainWindowTests()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Actions.GenerateMainActions()).Returns(() => new MainActions(_factory.Object));
            _factory.Setup(f => f.Actions.GenerateCustomizationActions()).Returns(() => new CustomizationActions(_factory.Object));
            _messages.Subscribe<ShowFrameMessage>(m => _asked.Add(m.FrameType));
        }

        private VMMain_CLIQExpressDesktop MainWindow()
        {
            var authorizations = new UserAuthorizationFactory(_factory.Object.Managers.ServiceManager().GetService<IApplicationContextService>());
            return new VMMain_CLIQExpressDesktop(_factory.Object, new InstallationListUserAuthorizationFactory(authorizations), new AdministrationMenuUserAuthorizationFactory(authorizations));
        }

        /// <summary>
        /// The context options and the registry as the start fills it, from the commands the
        /// configuration registers.
        /// </summary>
        private void FillTheRegistry()
        {
            _factory.Setup(f => f.Services.Customization.GenerateContextOption(It.IsAny<IClassFactory>())).Returns((IClassFactory c) => new ContextOption(c));
            _factory.Setup(f => f.Services.Customization.GenerateContextOptionCollection(It.IsAny<IContextOption>())).Returns((IContextOption parent) => new ContextOptionCollection(parent));
            _factory.Setup(f => f.Services.Customization.GenerateContextOptionCommand(It.IsAny<IClassFactory>())).Returns(() => new ContextOptionCommand());
            _factory.Setup(f => f.UI.GenerateUIRestrictions()).Returns(() => new UIRestrictions());
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IContextOptionCommandsService>()).Returns(new ContextOptionCommandsService());
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            IoC.UnregisterAllComponents();
            foreach (XmlElement command in doc.GetElementsByTagName("Command"))
            {
                new CommandRegisterer().RegisterCommand(types.Single(t => t.Name == command.InnerText));
            }
            // The close of the active system runs under the progress indicator the configuration names.
            IoC.RegisterComponent(typeof(IUiProcessIndicator), typeof(global::JobManager.UiProcessIndicator), InstancingMode.Singleton).SingletonInstance = Mock.Of<IUiProcessIndicator>();
            CmdBase.ClassFactory = _factory.Object;
            CmdBase.WPFCommandManager = Mock.Of<Interfaces.UI.Commands.IWPFCommandManager>();
            ContextOptionCommandsLoader.LoadContextOptionCommands(_factory.Object);
        }

        /// <summary>
        /// The fast button commands reach their service through the container.
        /// </summary>
        [Fact]
        public void A_list_shown_brings_its_top_menu_its_fast_buttons_that_open_a_submenu_and_go_back_and_its_context_menu_with_the_registrys_commands()
        {
            var fastButtons = new FastButtonsService(_factory.Object);
            var topMenu = new SimpleTopMenuService(_factory.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IFastButtonsService>()).Returns(fastButtons);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IContextMenuService>()).Returns(() => new ContextMenuService(_factory.Object));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ISimpleTopMenuService>()).Returns(topMenu);
            _factory.Setup(f => f.Services.Customization.GenerateTopMenuCollection()).Returns(() => new TopMenuCollection());
            try
            {
                FillTheRegistry();
                IoC.RegisterComponent(typeof(IServiceManager), _factory.Object.Managers.ServiceManager().GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object.Managers.ServiceManager();
                var main = MainWindow();
                topMenu.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, null, true);

                _messages.Send(new RefreshSimpleTopMenuMessage(FrameType.KeyList));
                Assert.Same(topMenu.GetActiveSimpleTopMenu(), main.TopMenu);
                Assert.IsType<CmdDeleteSelectedKeys>(main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelected).Command);
                int categories = main.FastButtons.GetNumContextOptions();
                IContextOption keyType = main.FastButtons.GetContextOption(ContextOptionType.KeyType);
                keyType.Command.Execute(keyType.CommandParameter);
                Assert.Equal(categories + 1, main.FastButtons.GetNumContextOptions());
                Assert.False(main.FastButtons[0].IsVisible);
                IContextOption back = keyType.SubItems.GetContextOption(ContextOptionType.BackList);
                back.Command.Execute(back.CommandParameter);
                Assert.Equal(categories, main.FastButtons.GetNumContextOptions());
                Assert.True(main.FastButtons[0].IsVisible);
                keyType.Command.Execute(keyType.CommandParameter);
                main.CmdFastButtonsGoHome.Execute(main.CmdParamsFastButtonsGoHome);
                Assert.Equal(categories, main.FastButtons.GetNumContextOptions());

                _messages.Send(new RefreshSimpleTopMenuMessage(FrameType.Lockchart));
                Assert.Null(main.FastButtons);
                Assert.Null(main.ContextMenu);
            }
            finally
            {
                IoC.UnregisterAllComponents();
            }
        }

        /// <summary>
        /// The timer and the alert window are faked: the one is the clock, the other WPF.
        /// </summary>
        [Fact]
        public void A_list_out_of_date_is_offered_anew_by_a_desktop_alert_that_closes_once_pressed()
        {
            var timer = new Mock<IGenericTimer>();
            Action elapsed = null;
            timer.Setup(t => t.Start(TimeSpan.FromMinutes(5), false, It.IsAny<Action>())).Callback<TimeSpan, bool, Action>((i, r, a) => elapsed = a);
            _factory.Setup(f => f.General.Misc.GenerateGenericTimer()).Returns(timer.Object);
            var alerts = new Mock<IDesktopAlertManager>();
            ICommand pressed = null;
            object shownFor = null;
            alerts.Setup(a => a.ShowRefreshListAlert(It.IsAny<ICommand>(), It.IsAny<object>())).Callback<ICommand, object>((c, p) => { pressed = c; shownFor = p; });
            _factory.Setup(f => f.General.Misc.GenerateDesktopAlertManager()).Returns(alerts.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ISetupOptionsService>().InstallationOptions.HandOutIn.OverdueRefreshTime).Returns(5);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().AdminTool.ActiveFrame).Returns(FrameType.KeyList);
            _factory.Setup(f => f.Managers.ActionManager().CustomizationActions).Returns(new CustomizationActions(_factory.Object));
            MainWindow();

            _messages.Send(new RefreshTimerListMessage());
            elapsed();
            pressed.Execute(shownFor);
            _messages.Send(new StopTimerAlertMessage());

            alerts.Verify(a => a.CloseRefreshListAlert(), Times.Once());
            Assert.Equal(new List<FrameType> { FrameType.KeyList }, _asked);
            timer.Verify(t => t.Stop(), Times.Exactly(2));
        }
    }
}
