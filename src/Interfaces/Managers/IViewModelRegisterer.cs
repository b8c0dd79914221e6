using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interface for the ViewModel registerer.
    /// </summary>
    public interface IViewModelRegisterer
    {
        /// <summary>
        /// Register the ViewModel in the corresponding manager.
        /// </summary>
        /// <typeparam name="TViewModel">The type of the ViewModel.</typeparam>
        void Register<TViewModel>();

        /// <summary>
        /// Non-generic form of Register, for view model types known only at run time.
        /// </summary>
        void Register(Type t);
    }
}
