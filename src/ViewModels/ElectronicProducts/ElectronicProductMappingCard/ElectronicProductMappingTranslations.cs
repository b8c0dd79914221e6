using Interfaces.Services.IO.LanguagesService;

namespace ViewModels.ElectronicProducts.ElectronicProductMappingCard
{
    /// <summary>
    /// The texts of the electronic product mapping list and card.
    /// </summary>
    public class ElectronicProductMappingTranslations : IElectronicProductMappingTranslations
    {
        public string EmptyName() => "The name of the rule is empty.";

        public string ElectronicProductNotFound() => "The electronic product of the rule was not found.";

        public string TooLongName() => "The name of the rule is too long.";

        public string TooLongProductId() => "The product id of the rule is too long.";

        public string CreateUnknownError() => "The rule could not be saved.";

        public string MappingDoesNotExist() => "The rule does not exist any more.";

        public string CreateLeaveConfirmation() => "Leave the rule without saving it?";

        public string CreateEnsureRuleDeletion() => "Delete the rule?";

        public string GetRequiredFieldsEmptyMessage() => "Fill in the required fields.";

        public string NameIsNotUnique() => "Another rule has this name.";

        public string GetFieldIsTooLongMessage(int maxLength) => "At most " + maxLength + " characters.";

        public string InvalidFeaturesFormat() => "The features are not in the expected format.";

        public string DuplicatedFeaturesKeys() => "A feature key is given twice.";
    }
}
