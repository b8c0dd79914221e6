/*
 * Carries no data and signals that the firmware list has been loaded.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Firmwares
{
    public class FirmwareListLoadedMessage : IMessageBase
    {
        public FirmwareListLoadedMessage() { }
    }
}
