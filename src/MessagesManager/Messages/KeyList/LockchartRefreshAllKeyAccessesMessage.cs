/*
 * Carries no data; the class type itself is the whole signal, so the parameterless constructor is
 * all it needs.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class LockchartRefreshAllKeyAccessesMessage : IMessageBase
    {
        #region Construction

        public LockchartRefreshAllKeyAccessesMessage()
        {
        }

        #endregion
    }
}
