using System;
using System.Threading.Tasks;

namespace UIModel.Lockchart
{
    public interface IBatchAuthorizationChanger : IAuthorizationChanger
    {
        /// <summary>
        /// Raised for each change once its batch is saved.
        /// </summary>
        event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged;

        bool IsEmpty { get; }

        /// <summary>
        /// True while a save runs.
        /// </summary>
        bool IsSaving { get; }

        /// <summary>
        /// Saves all pending changes; true when the save succeeded.
        /// </summary>
        Task<bool> Save();

        /// <summary>
        /// Discards all pending changes.
        /// </summary>
        void Clear();
    }
}
