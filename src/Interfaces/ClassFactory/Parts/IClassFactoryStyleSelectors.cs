/*
 * Creates a style selector, returned as object, for a StylesSelector value.
 */
using Types.Services.Customization.Styles;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryStyleSelectors
    {
        object Generate(StylesSelector styleSelector);
    }
}
