/*
 * Wraps one IEditConflictItem reference, set in the constructor and readable but not replaceable
 * afterwards.
 */
using Interfaces.Managers;
using Interfaces.UI.EditConflict;

namespace MessagesManager.Messages.Dialogs
{
    public class ShowEditConflictDialogViewMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// The property has no setter, so the reference cannot be swapped, although this class does
        /// not make the object it points to read-only.
        /// </summary>
        private IEditConflictItem _EditConflictItem;
        #endregion Atributos
        #region Constructores
        public ShowEditConflictDialogViewMessage(IEditConflictItem editConflictItem)
        {
            _EditConflictItem = editConflictItem;
        }
        #endregion Constructores
        #region Propiedades
        public IEditConflictItem EditConflictItem
        {
            get { return _EditConflictItem; }
        }
        #endregion


    }
}
