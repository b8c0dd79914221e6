/*
 * Declares one asynchronous call that wipes elements of a given type.
 */
using Types.Wipe;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IWipeElementsTransceiverDispatcher
	{
		Task WipeElementAsync(WipeElementType elementType);
	}
}
