/*
 * Carries one system id, IDSystem, which has a public setter and so can change after construction;
 * the constructor does not check its value.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.OverdueKey
{
    public class ManuallyRefreshOverdueKeyListMessage : IMessageBase
    {
        #region Properties

        private int _IDSystem;
        public int IDSystem { get => _IDSystem; set => _IDSystem = value; }
        #endregion

        #region Construction

        public ManuallyRefreshOverdueKeyListMessage(int idSystem)
        {
            _IDSystem = idSystem;
        }

        #endregion
    }
}
