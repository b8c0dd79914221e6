/*
 * Radio button set model that keeps its options in an ObservableCollection.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    using global::System.Collections.ObjectModel;

    public interface IRadioButtonUserControl : IUserControl
    {
        ObservableCollection<IRadioButtonItemUserControl> Items { get; set; }
    }
}
