using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the DataTemplateSelectorRegister. This interface is a key point
    /// of the Hollywood DataTemplate selector architecture, since it plays the
    /// role of the client (as described in the Hollywood architecture
    /// documentation), which registers DataTemplate selectors in the DataTemplateSelectorWrapper.
    /// </summary>
    public interface IDataTemplateSelectorRegister
    {
        /// <summary>
        /// Registers the DataTemplate selector in the DataTemplateSelectorWrapper.
        /// </summary>
        /// <typeparam name="TDataTemplateSelector">The type of the DataTemplate selector.</typeparam>
        void RegisterDataTemplateSelector<TDataTemplateSelector>();

        /// <summary>
        /// Non-generic form of RegisterDataTemplateSelector, for types known only at run time, such
        /// as those found by reflection.
        /// </summary>
        void RegisterDataTemplateSelector(Type t);
    }
}
