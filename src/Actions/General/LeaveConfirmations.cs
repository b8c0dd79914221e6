using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.Dialogs;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI;
using Types.Dialogs;

namespace Actions.General
{
    /// <summary>
    /// With opened systems holding changes not saved, asks whether to save them first: Yes saves
    /// each and leaves, No leaves without saving, Cancel stays.
    /// </summary>
    public class SystemsWithPendingChangesLeaveConfirmation : ILeaveConfirmation
    {
        private readonly IApplicationContextService _context;
        private readonly IMessageDialog _messageDialog;
        private readonly IActionManager _actionManager;

        public SystemsWithPendingChangesLeaveConfirmation(IApplicationContextService context, IMessageDialog messageDialog, IActionManager actionManager)
        {
            _context = context;
            _messageDialog = messageDialog;
            _actionManager = actionManager;
        }

        public async Task<bool> CanLeave()
        {
            var systems = _context.Systems.OpenedSystems.GetListOfSystemsWithPendingChanges();
            if (systems.Count == 0)
            {
                return true;
            }
            switch (_messageDialog.ShowQuestion_Yes_No_Cancel("There are systems with changes not saved. Do you want to save them?"))
            {
                case MessageDialogButtonType.Yes:
                    foreach (var system in systems)
                    {
                        await _actionManager.SystemActions(system).SaveSystemActions.SaveSystem();
                    }
                    return true;
                case MessageDialogButtonType.No:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// While a system is being uploaded to the DCS, leaves only when the user says so.
    /// </summary>
    public class DcsUploadPendingLeaveConfirmation : ILeaveConfirmation
    {
        private readonly IApplicationContextService _context;
        private readonly IMessageDialog _messageDialog;

        public DcsUploadPendingLeaveConfirmation(IApplicationContextService context, IMessageDialog messageDialog)
        {
            _context = context;
            _messageDialog = messageDialog;
        }

        public Task<bool> CanLeave() =>
            Task.FromResult(!_context.Systems.IsSystemUploading ||
                _messageDialog.ShowWarning_Yes_No("A system is being uploaded to the DCS. Do you want to leave anyway?") == MessageDialogButtonType.Yes);
    }
}
