namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A list's data source with the row the user selected.
    /// </summary>
    public interface ISelectableDataSource
    {
        IFilterableListBoxItem SelectedItem { get; }
    }
}
