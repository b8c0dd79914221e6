/*
 * Registers view model types by generic argument or Type instance.
 */
using System;

namespace Interfaces.Managers
{
    public interface IViewModelManager
    {
        void RegisterViewModel<TViewModel>();

        void RegisterViewModel(Type type);
    }
}
