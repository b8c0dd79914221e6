using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interface for the View registerer.
    /// </summary>
    public interface IViewRegisterer
    {
        /// <summary>
        /// Register the View in the corresponding manager.
        /// </summary>
        /// <typeparam name="TView">The type of the View.</typeparam>
        void RegisterView<TView>();

        /// <summary>
        /// Non-generic form of RegisterView, for view types known only at run time.
        /// </summary>
        void RegisterView(Type t);
    }
}
