using System;
using System.Threading.Tasks;
using Interfaces.Communication.TransceiverDispatchers;
using Types.General;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The company counters have an endpoint but no service contract among the clients, so no
    /// call reaches a server.
    /// </summary>
    public class CompanyCountersOnlineDispatcher : ICompanyCountersTransceiverDispatcher
    {
        public Task<int> GetNextIDFirmwareAsync(AACompanyCode aaCompanyCode)
        {
            throw new NotSupportedException("No service operation gives the next firmware id (GetNextIDFirmware).");
        }
    }
}
