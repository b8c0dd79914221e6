/*
 * Registers control template selectors by generic type argument or by Type.
 */
using System;

namespace Interfaces.Managers
{
    public interface IControlTemplateSelectorManager
    {
        void RegisterControlTemplateSelector<TControlTemplateSelector>();

        void RegisterControlTemplateSelector(Type type);
    }
}
