/*
 * Creates views by ViewType, shows them through ShowDialog or Show, closes them, and reads a
 * signature either from a live view or from a view type.
 */
using Types.Views;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryViews
    {
        object Generate(ViewType viewType);
        void ShowDialog(object view);
        void Show(object view);
        void Close(object view);

        string GetSignature(object view);
        string GetSignature(ViewType viewType);
    }
}
