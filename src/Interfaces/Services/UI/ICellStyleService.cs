/*
 * Exposes a style collection and a lookup that returns the style for a StyleType as a
 * caller-chosen type T. A separate call registers all styles.
 */
using Types.Services.Customization.Styles;

namespace Interfaces.Services.UI
{
    public interface ICellStyleService
    {
        IStyleCollection StyleCollection { get; }

        T GetStyle<T>(StyleType style);

        void RegisterAllStyles();
    }
}
