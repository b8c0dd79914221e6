/*
 * Registry of styles keyed by StyleType, with register and get using a caller-chosen type T, and
 * unregister by key.
 */
using Types.Services.Customization.Styles;

namespace Interfaces.Services.UI
{
    public interface IStyleCollection
    {
        void RegisterStyle<T>(StyleType styleType, T style);

        void UnregisterStyle(StyleType styleType);

        T GetStyle<T>(StyleType styleType);
    }
}
