namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Represents translations for electronic product mappings.
    /// </summary>
    public interface IElectronicProductMappingTranslations : IMappingValidationStringCollection
    {
        /// <summary>
        /// Returns an empty name translation.
        /// </summary>
        /// <returns>An empty name translation.</returns>
        string EmptyName(); 

        /// <summary>
        /// Returns an electronic product not found translation.
        /// </summary>
        /// <returns>An electronic product not found translation.</returns>
        string ElectronicProductNotFound();

        /// <summary>
        /// Returns a too long name translation.
        /// </summary>
        /// <returns>A too long name translation.</returns>
        string TooLongName();

        /// <summary>
        /// Returns a too long product id translation.
        /// </summary>
        /// <returns>A too long product id translation.</returns>
        string TooLongProductId();

        /// <summary>
        /// Returns an unknonw error translation for the service create method.
        /// </summary>
        /// <returns>An unknonw error translation for the service create method.</returns>
        string CreateUnknownError();

        /// <summary>
        /// Returns a mapping does not exist translation for the service delete method.
        /// </summary>
        /// <returns>A mapping does not exist translation for the service delete method.</returns>
        string MappingDoesNotExist();

        /// <summary>
        /// Returns a confirmation translation for the mapping create dialog.
        /// </summary>
        /// <returns>A confirmation translation for the mapping create dialog.</returns>
        string CreateLeaveConfirmation();

        /// <summary>
        /// Returns an ensure rule deletion translation for the mapping editor.
        /// </summary>
        /// <returns>An ensure rule deletion translation for the mapping editor.</returns>
        string CreateEnsureRuleDeletion();
    }
}
