/*
 * Pairs an edit-conflict dialog's Guid with the view type it concerns, for a command that handles
 * edit-conflict information; both values are stored and returned without checks.
 */
using System;
using Types.Views;

namespace Commands.CmdParameters.EditConflicts
{
    public class CmdParamsEditConflictInformation
    {
        #region Properties

        #region Members

        private Guid _EditConflictDialogID;
        private ViewType _ViewType;

        #endregion

        public ViewType ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }
        public Guid EditConflictDialogID
        {
            get { return _EditConflictDialogID; }
            set { _EditConflictDialogID = value; }
        }

        #endregion
    }
}
