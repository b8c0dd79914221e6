/*
 * Empty IMessageBase implementation; receivers can only tell it apart by its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class InternetNeedToBeCkechedMessage : IMessageBase
    {
        #region"Constructor"
        public InternetNeedToBeCkechedMessage()
        {
        }
        #endregion
    }
}
