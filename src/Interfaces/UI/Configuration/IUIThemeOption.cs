/*
 * Holds the current and the previous UI theme names as strings.
 */
namespace Interfaces.UI.Configuration
{
    public interface IUIThemeOption
    {
        string UIThemeName { get; set; }
        string PreviousUIThemeName { get; set; }
    }
}
