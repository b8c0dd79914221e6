/*
 * Returns an untyped selector object for a given StylesSelector value.
 */
using Types.Services.Customization.Styles;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryCellStyleSelectors
    {
        object Generate(StylesSelector styleSelector);
    }
}
