/*
 * Declares one synchronous connect call for the transceiver that returns a bool.
 */
namespace Interfaces.Actions
{
    public interface ITransceiverActions
    {
        bool Connect();
    }
}
