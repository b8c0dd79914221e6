/*
 * Registry of data templates keyed by DataTemplateType. Register stores a value of a caller-chosen
 * type T, unregister removes an entry by key, and get returns the entry as the T given at that
 * call.
 */
using Types.Services.Customization.DataTemplates;

namespace Interfaces.Services.UI
{
    public interface IDataTemplateCollection
    {
        void RegisterDataTemplate<T>(DataTemplateType dataTemplateType, T dataTemplate);

        void UnregisterDataTemplate(DataTemplateType dataTemplateType);

        T GetDataTemplate<T>(DataTemplateType dataTemplateType);
    }
}
