using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;
using Types.Dialogs;

namespace ViewModels.ElectronicProducts.ElectronicProductMappingCard
{
    /// <summary>
    /// Asks the user to confirm the deletion of a mapping rule; yes confirms.
    /// </summary>
    public class DeleteMappingRuleConfirmationAction
    {
        private readonly IMessageDialog _messageDialog;
        private readonly IElectronicProductMappingTranslations _translations;

        public DeleteMappingRuleConfirmationAction(IMessageDialog messageDialog, IElectronicProductMappingTranslations translations)
        {
            _messageDialog = messageDialog;
            _translations = translations;
        }

        public bool Confirm() => _messageDialog.ShowQuestion_Yes_No(_translations.CreateEnsureRuleDeletion()) == MessageDialogButtonType.Yes;
    }
}
