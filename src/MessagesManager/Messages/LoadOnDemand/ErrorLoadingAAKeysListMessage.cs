/*
 * Has no fields or properties; the class type itself is the signal, built with the empty
 * constructor.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.LoadOnDemand
{
    public class ErrorLoadingAAKeysListMessage : IMessageBase
    {
        #region Construction

        public ErrorLoadingAAKeysListMessage()
        {

        }

        #endregion
    }
}
