/*
 * Wipes one kind of element, chosen by WipeElementType.
 */
using System.Threading.Tasks;
using Types.Wipe;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IWipeElementsEntityContainer
    {
        Task WipeElementAsync(WipeElementType elementType);

        // Standard data containers methods /////////////////////////
        void ClearData();
    }
}
