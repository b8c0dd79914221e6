using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;
using OnlineSOs.Entities.ElectronicProductMapping;

namespace ViewModels.ElectronicProducts.ElectronicProductMappingCard
{
    /// <summary>
    /// What can be done to a mapping rule on the server.
    /// </summary>
    public interface IElectronicProductMappingActions
    {
        /// <summary>
        /// True when the rule was deleted; a rule the server no longer has, or a failed call, is told
        /// to the user and gives false.
        /// </summary>
        Task<bool> DeleteAsync(ExistingElectronicProductMappingSo rule);
    }

    public static class MappingActionsFactory
    {
        public static IElectronicProductMappingActions ElectronicProductMappingAction(IMessageDialog messageDialog, IElectronicProductMappingTranslations translations,
            IElectronicProductsMappingDispatcher dispatcher, IGeneralExceptionUtils exceptionUtils)
            => new ElectronicProductMappingActions(messageDialog, translations, dispatcher, exceptionUtils);

        private class ElectronicProductMappingActions : IElectronicProductMappingActions
        {
            private readonly IMessageDialog _messageDialog;
            private readonly IElectronicProductMappingTranslations _translations;
            private readonly IElectronicProductsMappingDispatcher _dispatcher;
            private readonly IGeneralExceptionUtils _exceptionUtils;

            public ElectronicProductMappingActions(IMessageDialog messageDialog, IElectronicProductMappingTranslations translations, IElectronicProductsMappingDispatcher dispatcher, IGeneralExceptionUtils exceptionUtils)
            {
                _messageDialog = messageDialog;
                _translations = translations;
                _dispatcher = dispatcher;
                _exceptionUtils = exceptionUtils;
            }

            public async Task<bool> DeleteAsync(ExistingElectronicProductMappingSo rule)
            {
                try
                {
                    if (await _dispatcher.DeleteAsync(rule.Id))
                    {
                        return true;
                    }

                    _messageDialog.ShowError(_translations.MappingDoesNotExist());
                }
                catch (Exception e)
                {
                    _exceptionUtils.LogException(e);
                    _exceptionUtils.ShowExceptionMessage(e);
                }

                return false;
            }
        }
    }
}
