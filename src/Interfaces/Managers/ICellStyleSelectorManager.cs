/*
 * Registers cell style selectors either by generic type argument or by Type.
 */
using System;

namespace Interfaces.Managers
{
    public interface ICellStyleSelectorManager
    {
        void RegisterStyleSelector<TStyleSelector>();

        void RegisterStyleSelector(Type type);
    }
}
