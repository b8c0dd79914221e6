using Commands.CmdParameters.UserAuthentication;
using Commands.UserAuthentication;
using Interfaces.ClassFactory;
using OnlineSOs.Misc;
using ParametersManager.Parameters.UserAuthentication;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// View model of the card where the key's PIN is typed; the card's kind and whether it was
    /// opened for a login come from the key user authentication parameter its opener adds.
    /// </summary>
    public class VMKeyUserAuthentication : VMBase
    {
        public VMKeyUserAuthentication(IClassFactory classFactory)
        {
            var commands = classFactory.Commands;
            CmdLaunchKeyUserAuthentication = commands.ResolveCommand<CmdLaunchKeyUserAuthentication>();
            CmdParamsLaunchKeyUserAuthentication = commands.ResolveCommandParameter<CmdParamsLaunchKeyUserAuthentication>();
            CmdParamsLaunchKeyUserAuthentication.SecuredPassword = new ProtectedString();
            CmdKeyUserAuthenticationCanceled = commands.ResolveCommand<CmdKeyUserAuthenticationCanceled>();
            CmdParamsKeyUserAuthenticationCanceled = commands.ResolveCommandParameter<CmdParamsUserAuthenticationCanceled>();

            var parameterManager = classFactory.Managers.ParameterManager();
            if (parameterManager.ExistsParameter<KeyUserAuthenticationParameter>())
            {
                var card = parameterManager.GetParameter<KeyUserAuthenticationParameter>();
                CmdParamsLaunchKeyUserAuthentication.ViewType = card.ViewType;
                CmdParamsKeyUserAuthenticationCanceled.ViewType = card.ViewType;
                CmdParamsKeyUserAuthenticationCanceled.IsLogin = card.IsForLogin;
            }
        }

        public CmdLaunchKeyUserAuthentication CmdLaunchKeyUserAuthentication { get; }

        public CmdParamsLaunchKeyUserAuthentication CmdParamsLaunchKeyUserAuthentication { get; }

        public CmdKeyUserAuthenticationCanceled CmdKeyUserAuthenticationCanceled { get; }

        public CmdParamsUserAuthenticationCanceled CmdParamsKeyUserAuthenticationCanceled { get; }

        /// <summary>
        /// The view hands the PIN on as it is typed; it is kept protected.
        /// </summary>
        public void SetPIN(string pin) => CmdParamsLaunchKeyUserAuthentication.SecuredPassword.Set(pin);
    }
}
