using System;
using Utilities;

namespace ViewModels.Base
{
    /// <summary>
    /// Base of the view models: tells the view of changed properties, and is disposed when the
    /// class factory closes its view.
    /// </summary>
    public abstract class VMBase : PropertyChangedNotifierSource, IDisposable
    {
        public virtual void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
