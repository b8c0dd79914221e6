namespace Strings
{
    /// <summary>
    /// The language in which texts meant for CLIQ elements are given: Default is the language the
    /// user has selected, the others the built-in English texts.
    /// </summary>
    public enum CliqUserLanguageProfile
    {
        Default,
        English,
        NorwayEnglish
    }
}
