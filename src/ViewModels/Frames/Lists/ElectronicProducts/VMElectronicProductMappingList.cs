using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.Commands;
using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;
using Types.Dialogs;
using ViewModels.Base;
using ViewModels.ElectronicProducts.ElectronicProductMappingCard;

namespace ViewModels.Frames.Lists.ElectronicProducts
{
    public interface IMappingListLeaveConfirmationDialog
    {
        bool ConfirmLeave();
    }

    /// <summary>
    /// Asks whether to leave a rule without saving it; yes leaves.
    /// </summary>
    public class MappingListLeaveConfirmationDialog : IMappingListLeaveConfirmationDialog
    {
        private readonly IMessageDialog _messageDialog;
        private readonly IElectronicProductMappingTranslations _translations;

        public MappingListLeaveConfirmationDialog(IMessageDialog messageDialog, IElectronicProductMappingTranslations translations)
        {
            _messageDialog = messageDialog;
            _translations = translations;
        }

        public bool ConfirmLeave() => _messageDialog.ShowQuestion_Yes_No(_translations.CreateLeaveConfirmation()) == MessageDialogButtonType.Yes;
    }

    /// <summary>
    /// The electronic product mapping rules: read when the list opens and again on refresh; a
    /// deleted rule leaves the list. Only a user with the right may delete.
    /// </summary>
    public class VMElectronicProductMappingList : VMLanguage
    {
        private readonly ICancelableMappingRulesLoader _loader;

        public VMElectronicProductMappingList(ICancelableMappingRulesLoader loader, UiCommandsFactory commandsFactory, IElectronicProductMappingActions actions,
            IMappingListLeaveConfirmationDialog leaveConfirmationDialog, DeleteMappingRuleConfirmationAction deletionConfirmation,
            bool isAuthorizedToCreateOrModify, bool isAuthorizedToDelete)
        {
            _loader = loader;
            IsAuthorizedToCreateOrModify = isAuthorizedToCreateOrModify;
            IsAuthorizedToDelete = isAuthorizedToDelete;
            CmdRefresh = commandsFactory.Create(_ => true, LoadAsync);
            Loading = LoadAsync();
        }

        public ObservableCollection<MappingRuleViewModel> Rules { get; } = new ObservableCollection<MappingRuleViewModel>();

        public bool IsAuthorizedToCreateOrModify { get; }

        public bool IsAuthorizedToDelete { get; }

        public ICommandBase CmdRefresh { get; }

        /// <summary>
        /// The first read.
        /// </summary>
        public Task Loading { get; }

        public override void Dispose()
        {
            _loader.Cancel();
            base.Dispose();
        }

        private async Task LoadAsync()
        {
            var rows = await _loader.LoadAsync();
            rows.MatchSome(list =>
            {
                Rules.Clear();
                foreach (var row in list)
                {
                    row.CanDelete = IsAuthorizedToDelete;
                    row.Deleted += (sender, e) => Rules.Remove(row);
                    Rules.Add(row);
                }
            });
        }
    }
}
