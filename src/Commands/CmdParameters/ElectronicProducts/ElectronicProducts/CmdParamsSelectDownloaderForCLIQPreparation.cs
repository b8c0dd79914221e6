/*
 * Carries only a UIBehaviour Mode for selecting a downloader during preparation; the field holds
 * its type's default value until set.
 */
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectDownloaderForCLIQPreparation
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
