using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the StyleSelectorRegister. This interface is a key point
    /// of the Hollywood style selector architecture, since it plays the
    /// role of the client (as described in the Hollywood architecture
    /// documentation), which registers style selectors in the StyleSelectorWrapper.
    /// </summary>
    public interface ICellStyleSelectorRegister
    {
        /// <summary>
        /// Registers the style selector in the StyleSelectorWrapper.
        /// </summary>
        /// <typeparam name="TStyleSelector">The type of the style selector.</typeparam>
        void RegisterStyleSelector<TStyleSelector>();

        /// <summary>
        /// Non-generic form of RegisterStyleSelector, for types known only at run time, such as
        /// those found by reflection.
        /// </summary>
        void RegisterStyleSelector(Type t);
    }
}
