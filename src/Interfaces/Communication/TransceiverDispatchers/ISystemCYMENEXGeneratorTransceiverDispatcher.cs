/*
 * Declares reading, initializing, resetting and setting the system CYMENEX generator data; the set
 * call takes the record version the caller holds and returns an int.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface ISystemCYMENEXGeneratorTransceiverDispatcher
	{
		Task<ISystemCYMENEXGenerator> GetSystemCYMENEXGeneratorAsync();
		Task<int> SetSystemCYMENEXGenerateAsync(int recordVersion, ISystemCYMENEXGenerator systemCYMENEXGeneratorData);
		Task InitializeSystemCYMENEXGeneratorAsync(ISystemCYMENEXGenerator systemCYMENEXGeneratorData);
		Task ResetSystemCYMENEXGeneratorAsync();
	}
}
