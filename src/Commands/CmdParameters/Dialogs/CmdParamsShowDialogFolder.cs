/*
 * Carries a single Guid to a command that shows a folder dialog, through an unchecked get/set
 * property.
 */
using System;

namespace Commands.CmdParameters.Dialogs
{
    public class CmdParamsShowDialogFolder
    {
        #region Properties

        #region Members

        private Guid _Guid;
        #endregion

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
        #endregion
    }
}
