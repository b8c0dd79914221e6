/*
 * Takes no arguments and has no fields: the message type is all a receiver gets.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Firmwares
{
    public class RefreshFirmwareListMessage : IMessageBase
    {
        #region Constructores
        public RefreshFirmwareListMessage()
        {
        }
        #endregion Constructores
    }
}
