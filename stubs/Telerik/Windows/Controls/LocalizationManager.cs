// Stand-in for Telerik's WPF localization manager (Telerik UI for WPF), which no registry serves:
// the program sets the one instance the controls would ask for their texts.
namespace Telerik.Windows.Controls
{
    public class LocalizationManager
    {
        public static LocalizationManager Manager { get; set; } = new LocalizationManager();
    }
}
