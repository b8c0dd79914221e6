/*
 * Wipes one kind of element, chosen by WipeElementType, asynchronously.
 */
using System.Threading.Tasks;
using Types.Wipe;

namespace Interfaces.Services
{
    public interface IWipeElementsService
    {
        Task WipeElementAsync(WipeElementType elementType);
    }
}
