/*
 * Registers data template selectors by generic type argument or by Type.
 */
using System;

namespace Interfaces.Managers
{
    public interface IDataTemplateSelectorManager
    {
        void RegisterDataTemplateSelector<TDataTemplateSelector>();

        void RegisterDataTemplateSelector(Type type);
    }
}
