namespace UIModel.Lockchart.UiItems
{
    public interface ILockchartAuthorizationItem
    {
        bool IsSelected { get; set; }

        void ChangeAuthorization();
    }
}
