/*
 * Carries one boolean, Synchronize, fixed at construction and exposed read-only; the constructor
 * has no default, so the sender must state the value.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.UserAuthentication
{
    public class LocalPDSettingsSynchronizeMessage : IMessageBase
    {
        #region Properties

        private bool _Synchronize;

        public bool Synchronize => _Synchronize;

        #endregion

        #region Construction

        public LocalPDSettingsSynchronizeMessage(bool synchronize)
        {
            _Synchronize = synchronize;
        }

        #endregion
    }
}
