/*
 * Registers view types by generic argument or Type instance.
 */
using System;

namespace Interfaces.Managers
{
    public interface IViewManager
    {
        void RegisterView<TView>();

        void RegisterView(Type type);
    }
}
