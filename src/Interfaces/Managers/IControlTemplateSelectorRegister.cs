using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the ControlTemplateSelectorRegister. This interface is a key point
    /// of the Hollywood ControlTemplate selector architecture, since it plays the
    /// role of the client (as described in the Hollywood architecture
    /// documentation), which registers ControlTemplate selectors in the ControlTemplateSelectorWrapper.
    /// </summary>
    public interface IControlTemplateSelectorRegister
    {
        /// <summary>
        /// Registers the ControlTemplate selector in the ControlTemplateSelectorWrapper.
        /// </summary>
        /// <typeparam name="TControlTemplateSelector">The type of the ControlTemplate selector.</typeparam>
        void RegisterControlTemplateSelector<TControlTemplateSelector>();

        /// <summary>
        /// Non-generic form of RegisterControlTemplateSelector, for types known only at run time,
        /// such as those found by reflection.
        /// </summary>
        void RegisterControlTemplateSelector(Type t);
    }
}
