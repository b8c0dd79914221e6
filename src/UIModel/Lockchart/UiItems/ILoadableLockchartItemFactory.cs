namespace UIModel.Lockchart.UiItems
{
    public interface ILoadableLockchartItemFactory
    {
        ILoadableLockchartAuthorizationItem CreateAuthorizationItem();

        ILoadableLockchartHeaderItem CreateHeaderItem();
    }
}
