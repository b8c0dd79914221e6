using Telerik.Windows.Controls;

namespace Controls.Utils
{
    /// <summary>
    /// The localization manager the program hands the Telerik controls at start-up. The
    /// program's string groups hold no texts under the controls' keys, so the controls keep their
    /// own.
    /// </summary>
    public class TranslationsLocalizationManager : LocalizationManager
    {
    }
}
