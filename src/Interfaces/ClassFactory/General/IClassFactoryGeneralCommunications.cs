/*
 * Declares a factory method that returns an ITransceiver.
 */
using Interfaces.Communication;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralCommunications
    {
        ITransceiver GenerateTransceiver();
    }
}
