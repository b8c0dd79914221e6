/*
 * Serves as the root factory through sixteen read-only properties, each exposing a themed
 * sub-factory interface. They cover services, UI, general, actions, dialogs, managers, entities,
 * containers, views, view models, commands, frames, three selector kinds and fixed reports. Six
 * methods create cross-cutting helpers directly.
 */
using Interfaces.Actions.DiagnosticReport;
using Interfaces.ClassFactory.General;
using Interfaces.ClassFactory.Parts;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI;
using System.Windows.Input;

namespace Interfaces.ClassFactory
{
    public interface IClassFactory
    {
        IClassFactoryServices Services { get; }
        IClassFactoryUI UI { get; }
        IClassFactoryGeneral General { get; }
        IClassFactoryActions Actions { get; }
        IClassFactoryDialogs Dialogs { get; }
        IClassFactoryManagers Managers { get; }
        IClassFactoryEntities Entities { get; }
        IClassFactoryContainers Containers { get; }
        IClassFactoryViews Views { get; }
        IClassFactoryViewModels ViewModels { get; }
        IClassFactoryCommands Commands { get; }
        IClassFactoryFrames Frames { get; }
        IClassFactoryCellStyleSelectors CellStyleSelectors { get; }
        IClassFactoryStyleSelectors StyleSelectors { get; }
        IClassFactoryDataTemplateSelectors DataTemplateSelectors { get; }
        IClassFactoryFixedReports FixedReports { get; }

        IGeneralExceptionUtils CreateExceptionUtils();
        IButtonTypeTranslations GetButtonTranslations();
        /// <summary>
        /// Closing the application and leaving a frame each get their own ILeaveConfirmation from
        /// separate methods.
        /// </summary>
        ILeaveConfirmation CreateCloseApplicationConfirmation();
        ILeaveConfirmation CreateLeaveFrameConfirmation();
        IDiagnosticReport CreateDiagnosticReport();
        /// <summary>
        /// Returns a System.Windows.Input.ICommand for diagnostic report generation, next to
        /// CreateDiagnosticReport.
        /// </summary>
        ICommand CreateCmdGenerateDiagnosticReport();
    }
}
