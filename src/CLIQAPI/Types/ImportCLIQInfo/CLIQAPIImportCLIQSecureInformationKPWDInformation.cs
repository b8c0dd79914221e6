/*
 * Holds a current and a new Kpwd byte array; both are empty rather than null until assigned.
 */
namespace CLIQAPI.Types.ImportCLIQInfo
{
    public class CLIQAPIImportCLIQSecureInformationKPWDInformation
    {
        public CLIQAPIImportCLIQSecureInformationKPWDInformation()
        {
            this.Kpwd = new byte[0];
            this.KpwdNew = new byte[0];
        }

        public byte[] Kpwd { get; set; }

        public byte[] KpwdNew { get; set; }
    }
}
