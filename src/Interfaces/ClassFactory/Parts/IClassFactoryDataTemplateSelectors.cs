/*
 * Produces data template selectors, returned as object, for a TemplatesSelector value, optionally
 * with an untyped argument array.
 */
using Types.Services.Customization.DataTemplates;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryDataTemplateSelectors
    {
        object Generate(TemplatesSelector dataTemplateSelector);
        object Generate(TemplatesSelector dataTemplateSelector, object[] param);
    }
}
