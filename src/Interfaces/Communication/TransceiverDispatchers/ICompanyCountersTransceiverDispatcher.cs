/*
 * Declares one asynchronous call that returns the next firmware id for a company code.
 */
using System.Threading.Tasks;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICompanyCountersTransceiverDispatcher
    {
        Task<int> GetNextIDFirmwareAsync(AACompanyCode aaCompanyCode); 
    }
}
