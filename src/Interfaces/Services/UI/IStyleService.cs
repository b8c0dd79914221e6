/*
 * Has the same members as ICellStyleService: a style collection, a typed lookup by StyleType, and
 * a register-all call.
 */
using Types.Services.Customization.Styles;

namespace Interfaces.Services.UI
{
    public interface IStyleService
    {
        IStyleCollection StyleCollection { get; }

        T GetStyle<T>(StyleType style);

        void RegisterAllStyles();
    }
}
