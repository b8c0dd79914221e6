using CustomExceptions.Services.CustomizationServices.ContextOptions;
using CustomizationServices.ContextOptionsService;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using Moq;
using Types.General;
using Types.Views;
using UIModel.UIRestrictions;
using Xunit;

namespace Backend.Tests.CustomizationServices
{
    public class ContextOptionServicesTests
    {
        private readonly IClassFactory _factory;

        public ContextOptionServicesTests()
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Services.Customization.GenerateContextOption(It.IsAny<IClassFactory>()))
                .Returns((IClassFactory c) => new ContextOption(c));
            factory.Setup(f => f.Services.Customization.GenerateContextOptionCollection(It.IsAny<IContextOption>()))
                .Returns((IContextOption parent) => new ContextOptionCollection(parent));
            factory.Setup(f => f.Services.Customization.GenerateTopMenuCollection()).Returns(() => new TopMenuCollection());
            factory.Setup(f => f.UI.GenerateUIRestrictions()).Returns(() => new UIRestrictions());
            _factory = factory.Object;
        }

        private static IUIRestrictionCriteria ForInstallation(InstallationType type)
        {
            var criteria = new Mock<IUIRestrictionCriteria>();
            criteria.SetupGet(c => c.ApplyInstallationTypeRestriction).Returns(true);
            criteria.SetupGet(c => c.InstallationType).Returns(type);
            return criteria.Object;
        }

        [Fact]
        public void AContextMenuIsBuiltForItsListAndAnUnknownListIsRefused()
        {
            var service = new ContextMenuService(_factory);

            IContextOptionCollection menu = service.CreateContextMenuCollection(ContextOptionsCollectionType.AdminTool_UserList, null);

            Assert.Equal(ContextOptionsCollectionType.AdminTool_UserList, menu.ContextOptionsCollectionType);
            Assert.Equal(3, menu.GetContextOption(ContextOptionType.ImportFromCSV).SubItems.GetNumContextOptions());
            Assert.Throws<ContextOptionCollectionNotSupportedException>(() => service.CreateContextMenuCollection(ContextOptionsCollectionType.None, null));
        }

        [Fact]
        public void RestrictedOptionsAreDisabledOrRemovedDownTheWholeTree()
        {
            var service = new ContextMenuService(_factory);
            IContextOptionCollection menu = service.CreateContextMenuCollection(ContextOptionsCollectionType.AdminTool_UserList, null);
            IContextOption import = menu.GetContextOption(ContextOptionType.ImportFromCSV);
            IContextOption update = import.SubItems.GetContextOption(ContextOptionType.ImportFromCSV_Update);
            update.RestrictForInstallationType(InstallationType.CLIQConnect);

            service.ApplyRestrictions(menu, ForInstallation(InstallationType.CLIQConnect));
            Assert.False(update.IsEnabled);
            Assert.True(import.IsEnabled);

            service.ApplyRestrictions(menu, ForInstallation(InstallationType.CLIQConnect), true);
            Assert.Equal(2, import.SubItems.GetNumContextOptions());
        }

        [Fact]
        public void TheKeyListMenuIsFoundByTheShowHideCommandsAndGoesAwayWhenRemoved()
        {
            ISimpleTopMenuService service = new SimpleTopMenuService(_factory);
            service.AddSimpleTopMenu(ContextOptionsCollectionType.Lockchart, null);
            service.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, null, true);

            IContextOptionCollection active = service.GetActiveSimpleTopMenu();
            Assert.Equal(ContextOptionsCollectionType.KeyListTopMenu, active.ContextOptionsCollectionType);
            IContextOption lost = service.GetSimpleTopMenu(ContextOptionsCollectionType.KeyListTopMenu).GetContextOption(ContextOptionType.ShowHideLostKeys);
            Assert.True(lost.IsCheckable);

            service.SetActiveSimpleTopMenu(ContextOptionsCollectionType.Lockchart);
            Assert.Equal(ContextOptionsCollectionType.LockchartTopMenu, service.GetActiveSimpleTopMenu().ContextOptionsCollectionType);

            service.RemoveSimpleTopMenu(ContextOptionsCollectionType.Lockchart);
            Assert.False(service.ExistSimpleTopMenu(ContextOptionsCollectionType.LockchartTopMenu));
            Assert.Null(service.GetActiveSimpleTopMenu());
            Assert.True(service.ExistSimpleTopMenu(ContextOptionsCollectionType.KeyList));
        }

        [Fact]
        public void RefreshedRestrictionsEnableWhatTheNewCriteriaAllow()
        {
            ISimpleTopMenuService service = new SimpleTopMenuService(_factory);
            service.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, null, true);
            IContextOptionCollection menu = service.GetActiveSimpleTopMenu();
            IContextOption broken = menu.GetContextOption(ContextOptionType.ShowHideBrokenKeys);
            broken.RestrictForInstallationType(InstallationType.CLIQConnect);

            service.RefreshRestrictionsActiveSimpleTopMenu(menu, ForInstallation(InstallationType.CLIQConnect));
            Assert.False(broken.IsEnabled);

            service.RefreshRestrictionsActiveSimpleTopMenu(menu, ForInstallation(InstallationType.Factory));
            Assert.True(broken.IsEnabled);
        }

        [Fact]
        public void CommandsAreKeptOneAnOptionType()
        {
            IContextOptionCommandsService service = new ContextOptionCommandsService();
            var first = Mock.Of<IContextOptionCommand>();
            var second = Mock.Of<IContextOptionCommand>();

            service.AddContextOptionCommand(ContextOptionType.CreateKey, first);
            service.AddContextOptionCommand(ContextOptionType.CreateKey, second);

            Assert.Same(second, service.GetContextOptionCommand(ContextOptionType.CreateKey));
            Assert.Null(service.GetContextOptionCommand(ContextOptionType.DeleteSelected));
            Assert.True(service.DeleteContextOptionCommand(ContextOptionType.CreateKey));
            Assert.False(service.ExistsContextOptionCommand(ContextOptionType.CreateKey));
        }
    }
}
