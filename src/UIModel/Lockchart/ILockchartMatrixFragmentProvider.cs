namespace UIModel.Lockchart
{
    public interface ILockchartMatrixFragmentProvider
    {
        ILockchartMatrixFragment GetFragment(int horizontalSkip, int horizontalCount, int verticalSkip, int verticalCount);
    }
}
