namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A row of a filterable list box: an element or a group header, with the text to highlight.
    /// </summary>
    public interface IFilterableListBoxItem
    {
        string HighlightText { get; set; }

        IListBoxItemId Identity { get; }
    }
}
