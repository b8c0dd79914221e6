/*
 * Carries only a UIBehaviour Mode for the upload-new-version command, holding its type's default
 * value until set.
 */
using Types.General;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsUploadNewVersion
    {
        private UIBehaviour _Mode;

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
    }
}
