using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Alvelio;
using CommandManager;
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using CustomizationServices.ContextOptionsService;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using IoCContainer;
using Moq;
using Types.Entities.Systems;
using Types.Views;
using UIModel.UIRestrictions;
using ViewModels.Frames;
using Xunit;

namespace Backend.Tests.Heimdal
{
    [Collection("IoC")]
    public class ContextOptionCommandsTests
    {
        /// <summary>
        /// The registry filled at the start with the commands the configuration registers, the key
        /// list's context menu built by its service, and the key list's delete handler pointing the
        /// shared parameter at the system.
        /// </summary>
        [Fact]
        public async Task The_key_list_context_menu_deletes_the_group_the_list_points_its_delete_at()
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
            try
            {
                var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
                var registry = new ContextOptionCommandsService();
                var groups = new Mock<Interfaces.Actions.SystemActions.IKeyGroupsActions>();
                factory.Setup(f => f.Managers.ActionManager().SystemActions(It.IsAny<ISystemContext>()).KeyGroupsActions).Returns(groups.Object);
                factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
                factory.Setup(f => f.Managers.ServiceManager().GetService<IContextOptionCommandsService>()).Returns(registry);
                factory.Setup(f => f.Services.Customization.GenerateContextOptionCommand(It.IsAny<IClassFactory>())).Returns(() => new ContextOptionCommand());
                factory.Setup(f => f.Services.Customization.GenerateContextOption(It.IsAny<IClassFactory>())).Returns((IClassFactory c) => new ContextOption(c));
                factory.Setup(f => f.Services.Customization.GenerateContextOptionCollection(It.IsAny<IContextOption>())).Returns((IContextOption parent) => new ContextOptionCollection(parent));
                factory.Setup(f => f.UI.GenerateUIRestrictions()).Returns(() => new UIRestrictions());
                CmdBase.ClassFactory = factory.Object;
                ContextOptionCommandsLoader.LoadContextOptionCommands(factory.Object);

                DeleteGroupOrKeyCommandHandler.Create(registry, Mock.Of<ISystemContext>(s => s.System.SystemType == SystemType.Cliq));
                IContextOption delete = new ContextMenuService(factory.Object).CreateContextMenuCollection(ContextOptionsCollectionType.KeyList, null).GetContextOption(ContextOptionType.DeleteSelected);
                ((CmdParamsDeleteSelectedKeys)delete.CommandParameter).SetKeyGroup(7);
                await ((CmdBase)delete.Command).ExecuteAsync(delete.CommandParameter);

                groups.Verify(a => a.DeleteKeyGroupAsync(7), Times.Once());
            }
            finally
            {
                IoC.UnregisterAllComponents();
            }
        }
    }
}
