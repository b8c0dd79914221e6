namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// The translations for Exceptions.
    /// </summary>
    public interface IExceptionTranslations
    {
        /// <summary>
        /// Gets the <c>System.String</c> with the specified resource key.
        /// </summary>
        /// <value>The translation.</value>
        /// <param name="resourceKey">Key of the resource.</param>
        /// <returns>The translation.</returns>
        string this[string resourceKey] { get; }
    }
}
