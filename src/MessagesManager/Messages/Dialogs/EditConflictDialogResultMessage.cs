/*
 * Bundles an EditConflictDialogResult with the Guid of a dialog instance and a ViewType. All three
 * are fixed at construction and read-only afterwards.
 */
using Interfaces.Managers;
using System;
using Types.MessageDialog;
using Types.Views;

namespace MessagesManager.Messages.Dialogs
{
    public class EditConflictDialogResultMessage : IMessageBase
    {
        #region Atributos
        private EditConflictDialogResult _Result;
        /// <summary>
        /// A receiver can compare this Guid with one it holds to match the result to a particular
        /// dialog; no value is rejected, Guid.Empty included.
        /// </summary>
        private Guid _EditConflictDialogID;
        private ViewType _ViewType;
        #endregion Atributos

        #region Constructores
        public EditConflictDialogResultMessage(EditConflictDialogResult result, Guid editConflictDialogID, ViewType viewType)
        {
            _Result = result;
            _EditConflictDialogID = editConflictDialogID;
            _ViewType = viewType;
        }
        #endregion

        #region Propiedades
        public EditConflictDialogResult Result
        {
            get { return _Result; }
        }
        public Guid EditConflictDialogID
        {
            get { return _EditConflictDialogID; }
        }
        public ViewType ViewType
        {
            get { return _ViewType; }
        }
        #endregion
    }
}
