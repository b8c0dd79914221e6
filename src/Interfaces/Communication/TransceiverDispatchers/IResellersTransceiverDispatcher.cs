/*
 * Declares reading a reseller by id, creating one, and editing a single reseller field; the
 * countryCode argument may be omitted.
 */
using Interfaces.Entities.General;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IResellersTransceiverDispatcher
	{
		IReseller GetResellerByID(int idReseller);
		Task<int> SetResellerFieldAsync(int idReseller, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "");
		Task CreateResellerAsync(IReseller customer);
	}
}
