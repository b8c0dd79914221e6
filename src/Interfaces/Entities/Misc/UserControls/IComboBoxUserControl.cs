/*
 * Combo box model holding its entries in an ObservableCollection, plus the selected entry and an
 * enabled flag.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    using global::System.Collections.ObjectModel;

    public interface IComboBoxUserControl : IUserControl
    {
        ObservableCollection<IComboBoxItemUserControl> Items { get; set; }
        IComboBoxItemUserControl SelectedItem { get; set; }
        bool IsEnabled { get; set; }
    }
}
