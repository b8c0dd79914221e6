/*
 * Exposes a data template collection alongside a lookup by template type, where the caller chooses
 * the result type, and a call to register all templates.
 */
using Types.Services.Customization.DataTemplates;

namespace Interfaces.Services.UI
{
    public interface IDataTemplateService
    {
        IDataTemplateCollection DataTemplateCollection { get; }

        T GetDataTemplate<T>(DataTemplateType dataTemplate);

        void RegisterAllDataTemplates();
    }
}
