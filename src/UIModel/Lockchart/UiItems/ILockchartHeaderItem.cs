namespace UIModel.Lockchart.UiItems
{
    public interface ILockchartHeaderItem
    {
        bool IsSelected { get; set; }
    }
}
