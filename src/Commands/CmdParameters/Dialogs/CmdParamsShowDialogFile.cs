/*
 * Carries a Guid and an existing file reference to a command that shows a file dialog; both are
 * unchecked get/set properties.
 */
using System;
using Interfaces.IO;

namespace Commands.CmdParameters.Dialogs
{
    public class CmdParamsShowDialogFile
    {
        #region Properties

        #region Members

        private Guid _Guid;
        private IFile _OldFile;

		#endregion

		

		public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

		public IFile OldFile
		{
			get { return _OldFile; }
			set { _OldFile = value; }
		}
        #endregion
    }
}
