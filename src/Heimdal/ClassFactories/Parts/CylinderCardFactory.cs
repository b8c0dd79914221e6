/*
 * Builds the cylinder card view. It picks an optional context command, creates the card's view
 * model, and has the frame generator produce the matching user control.
 */
using Optional;
using Optional.Unsafe;
using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services;
using System.Windows.Controls;
using Interfaces.UI;
using Types.General;
using Types.Views;

namespace Heimdal.ClassFactories.Parts
{
    using Interfaces.ClassFactory.Parts;

    public class CylinderCardFactory
    {
        public static UserControl CreateCylinderCard(
            IClassFactory classFactory,
            IContextOptionCommandsService contextOptionCommandsService,
            IApplicationContextService applicationContextService,
            ICylindersService cylinderService,
            ISystemContext systemContext)
        {
            // The transfer-card command is offered only for EditServerSystems installations;
            // otherwise it stays None, and SomeNotNull also turns a null lookup into None.
            Option<IContextOptionCommand> createContextCommand = Option.None<IContextOptionCommand>();

            if (applicationContextService.Installation.InstallationType == InstallationType.EditServerSystems)
            {
                createContextCommand = contextOptionCommandsService.GetContextOptionCommand(ContextOptionType.ShowCylinderTransferCard).SomeNotNull();
            }

            var viewModel = new global::ViewModels.Cylinder.VMCylinderCard(classFactory, createContextCommand, cylinderService, systemContext);

            // The cast throws if the generated frame is not a UserControl.
            return (UserControl)classFactory.Frames.Generate(FrameType.CylinderCard, viewModel);
        }
    }
}
