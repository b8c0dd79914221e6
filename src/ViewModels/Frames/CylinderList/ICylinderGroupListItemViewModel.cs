namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A row of the cylinder group list.
    /// </summary>
    public interface ICylinderGroupListItemViewModel : IFilterableListBoxItem
    {
        string Name { get; }

        bool IsSelected { get; set; }

        int CylinderCount { get; }
    }
}
