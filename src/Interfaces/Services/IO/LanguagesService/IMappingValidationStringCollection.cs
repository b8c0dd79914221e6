namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Represents a mapping validation translations collection .
    /// </summary>
    public interface IMappingValidationStringCollection
    {
        /// <summary>
        /// Returns the 'Some required fields are empty.' translation.
        /// </summary>
        /// <returns>The 'Some required fields are empty.' translation.</returns>
        string GetRequiredFieldsEmptyMessage();

        /// <summary>
        /// Returns the 'Name is not unique message.' translation.
        /// </summary>
        /// <returns>The 'Name is not unique message.' translation.</returns>
        string NameIsNotUnique();

        /// <summary>
        /// Returns the 'Field is too long' translation.
        /// </summary>
        /// <param name="maxLength">Max allowed length.</param>
        /// <returns>The 'Field is too long' translation.</returns>
        string GetFieldIsTooLongMessage(int maxLength);

        /// <summary>
        /// Returns the 'Invalid features format.' translation.
        /// </summary>
        /// <returns>The 'Invalid features format.' translation.</returns>
        string InvalidFeaturesFormat();

        /// <summary>
        /// Returns the 'Two features have the same key.' translation.
        /// </summary>
        /// <returns>The 'Two features have the same key.' translation.</returns>
        string DuplicatedFeaturesKeys();
    }
}
