/*
 * Declares one awaited action that gets the ID card and then calls the PIN code sheet generation.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface ISystemIDCardActions
    {
        Task GetIDCardAndCallGeneratePINCodeSheet();
    }
}
