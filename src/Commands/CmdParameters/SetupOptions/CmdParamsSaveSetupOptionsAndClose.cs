/*
 * Bundles everything a save-and-close of setup options needs: installation, user and computer
 * combined data, plus how the update runs and how the UI behaves. It is a plain holder with public
 * get/set properties over private fields. It does no validation, so any part may be null. The
 * three data parts stay null and the two enums keep their zero value until a caller assigns them.
 */
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;

using Types.General;
using Types.SetupOptions;

namespace Commands.CmdParameters.SetupOptions
{
    public class CmdParamsSaveSetupOptionsAndClose
    {
        private IInstallationSetupOptionsCombinedData _InstallationSetupData;
        private IUserSetupOptionsCombinedData _UserSetupData;
        private IComputerSetupOptionsCombinedData _ComputerSetupData;
        /// <summary>
        /// Keeps the enum's zero value until Mode is assigned.
        /// </summary>
        private SetupOptionsUpdateMode _Mode;
        /// <summary>
        /// Keeps the enum's zero value until BehaviourMode is assigned.
        /// </summary>
        private UIBehaviour _BehaviourMode;

        public IInstallationSetupOptionsCombinedData InstallationSetupData
        {
            get { return _InstallationSetupData; }
            set { _InstallationSetupData = value; }
        }
        public IUserSetupOptionsCombinedData UserSetupData
        {
            get { return _UserSetupData; }
            set { _UserSetupData = value; }
        }

        public IComputerSetupOptionsCombinedData ComputerSetupData
        {
            get { return _ComputerSetupData; }
            set { _ComputerSetupData = value; }
        }

        public SetupOptionsUpdateMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        public UIBehaviour BehaviourMode
        {
            get { return _BehaviourMode; }
            set { _BehaviourMode = value; }
        }

        public CmdParamsSaveSetupOptionsAndClose()
        {

        }
    }
}
