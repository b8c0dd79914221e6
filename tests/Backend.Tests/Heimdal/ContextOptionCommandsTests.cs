using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Alvelio;
using CommandManager;
using Commands.Base;
using CustomizationServices.ContextOptionsService;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.ClassFactories.Services;
using Heimdal.Utils;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using IoCContainer;
using Moq;
using Types.Entities.Systems;
using Types.Entities.Users;
using Types.General;
using Types.KeyList;
using Types.Views;
using UIModel.UIRestrictions;
using Xunit;

namespace Backend.Tests.Heimdal
{
    /// <summary>
    /// The registry filled at the start with the commands the configuration registers, and the
    /// lists' menus built by their services, whose options run what the registry holds.
    /// </summary>
    [Collection("IoC")]
    public class ContextOptionCommandsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly ContextOptionCommandsService _registry = new ContextOptionCommandsService();

        public ContextOptionCommandsTests()
        {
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
            IoC.RegisterComponent(typeof(Interfaces.Managers.IUiProcessIndicator), typeof(global::JobManager.UiProcessIndicator), InstancingMode.Singleton).SingletonInstance = Mock.Of<Interfaces.Managers.IUiProcessIndicator>();
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IContextOptionCommandsService>()).Returns(_registry);
            _factory.Setup(f => f.Services.Customization.GenerateContextOptionCommand(It.IsAny<IClassFactory>())).Returns(() => new ContextOptionCommand());
            _factory.Setup(f => f.Services.Customization.GenerateContextOption(It.IsAny<IClassFactory>())).Returns((IClassFactory c) => new ContextOption(c));
            _factory.Setup(f => f.Services.Customization.GenerateContextOptionCollection(It.IsAny<IContextOption>())).Returns((IContextOption parent) => new ContextOptionCollection(parent));
            _factory.Setup(f => f.UI.GenerateUIRestrictions()).Returns(() => new UIRestrictions());
            CmdBase.ClassFactory = _factory.Object;
            ContextOptionCommandsLoader.LoadContextOptionCommands(_factory.Object);
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        /// <summary>
        /// The key list asks for its top menu's restrictions under its list's name.
        /// </summary>
        [Fact]
        public void The_key_list_top_menu_shows_the_lost_keys_as_its_box_is_checked()
        {
            IoC.RegisterComponent(typeof(IUIRestrictionCriteria), typeof(UIRestrictionCriteria), InstancingMode.Instanced);
            _factory.Setup(f => f.Services.Customization.GenerateTopMenuCollection()).Returns(() => new TopMenuCollection());
            var topMenu = new SimpleTopMenuService(_factory.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ISimpleTopMenuService>()).Returns(topMenu);
            var setupOptions = new Mock<ISetupOptionsActions>();
            _factory.Setup(f => f.Managers.ActionManager().SetupOptionsActions).Returns(setupOptions.Object);

            topMenu.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, new ClassFactoryServicesCustomization().GenerateUIRestrictionCriteriaFromContextOptionsCollection(
                ContextOptionsCollectionType.KeyList, InstallationType.CLIQConnect, UserType.Unknown, SystemType.Cliq), true);
            IContextOption lostKeys = topMenu.GetActiveSimpleTopMenu().GetContextOption(ContextOptionType.ShowHideLostKeys);
            lostKeys.IsChecked = true;
            lostKeys.Command.Execute(lostKeys.CommandParameter);

            setupOptions.Verify(a => a.ShowHideOptionInKeyList(KeyListShowHideOption.LostKeys, true), Times.Once());
        }
    }
}
