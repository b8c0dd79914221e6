/*
 * Holds one Guid, fixed at construction, with no public setter.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.Dialogs
{
    /// <summary>
    /// Has the same shape as ShowDialogFileMessage, so only the type tells the two messages apart.
    /// </summary>
    public class ShowDialogFolderMessage : IMessageBase
    {
        #region"Variables globales"
        private Guid _Guid;
        #endregion
        #region"Constructores"
        public ShowDialogFolderMessage(Guid guid)
        {
            _Guid = guid;
        }
        #endregion
        #region"Propiedades"
        public Guid Guid
        {
            get { return _Guid; }
        }
        #endregion
    }
}
