/*
 * Registers style selectors by Type only; there is no generic overload.
 */
using System;

namespace Interfaces.Managers
{
    public interface IStyleSelectorManager
    {
        void RegisterStyleSelector(Type type);
    }
}
