using Commands.CmdParameters.MagneticCardPort;
using Commands.MagneticCard;
using Interfaces.ClassFactory;
using OnlineSOs.Misc;
using ViewModels.Base;

namespace ViewModels.MagneticCard
{
    /// <summary>
    /// The card where the system PIN code is typed in: the launch command stores the code for the
    /// one who opened the card and closes it.
    /// </summary>
    public class VMPINCode : VMBase
    {
        public VMPINCode(IClassFactory classFactory)
        {
            CmdLaunchPINCodeAuthentication = classFactory.Commands.ResolveCommand<CmdLaunchPINCodeAuthentication>();
        }

        public CmdLaunchPINCodeAuthentication CmdLaunchPINCodeAuthentication { get; }

        public CmdParamsLaunchPINCodeAuthentication CmdParamsLaunchPINCodeAuthentication { get; } = new CmdParamsLaunchPINCodeAuthentication { SecuredPassword = new ProtectedString() };

        /// <summary>
        /// The code as the password box holds it.
        /// </summary>
        public void SetPINCode(string pinCode)
        {
            CmdParamsLaunchPINCodeAuthentication.SecuredPassword = ProtectedString.From(pinCode);
        }
    }
}
