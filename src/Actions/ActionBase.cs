using System;

namespace Actions
{
    /// <summary>
    /// Base class for actions. ActionManager.DestroyAllActions disposes only objects that derive
    /// from this class.
    /// </summary>
    public class ActionBase : IDisposable
    {
        #region Implementation of the IDisposable-pattern

        /// <summary>
        /// Use this for cleanup of unmanaged resources.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion
    }
}
