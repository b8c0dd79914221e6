using System;

namespace UIModel.Lockchart.Loaders
{
    /// <summary>
    /// A fragment of UI items that loads fill and unload empties.
    /// </summary>
    public interface ILoadableLockchartMatrixFragment<in TFragment> : ILockchartMatrixFragment, ILoadOnlyLockchartMatrixFragment<TFragment>, IDisposable
    {
        void Init();

        void Unload();
    }
}
