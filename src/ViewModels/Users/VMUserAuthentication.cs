using Commands.CmdParameters.UserAuthentication;
using Commands.UserAuthentication;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using OnlineSOs.Misc;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// View model of the user authentication window, where a user name and password are typed for
    /// the program that runs.
    /// </summary>
    public class VMUserAuthentication : VMBase
    {
        public VMUserAuthentication(IClassFactory classFactory)
        {
            var commands = classFactory.Commands;
            CmdLaunchUserAuthentication = commands.ResolveCommand<CmdLaunchUserAuthentication>();
            CmdParamsLaunchUserAuthentication = commands.ResolveCommandParameter<CmdParamsLaunchUserAuthentication>();
            CmdParamsLaunchUserAuthentication.SecuredPassword = new ProtectedString();
            CmdParamsLaunchUserAuthentication.ProgramType = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.ProgramType;
            CmdUserAuthenticationCanceled = commands.ResolveCommand<CmdUserAuthenticationCanceled>();
            CmdParamsUserAuthenticationCanceled = commands.ResolveCommandParameter<CmdParamsUserAuthenticationCanceled>();
            CmdParamsUserAuthenticationCanceled.ViewType = ViewType.UserAuthentication;
        }

        public CmdLaunchUserAuthentication CmdLaunchUserAuthentication { get; }

        public CmdParamsLaunchUserAuthentication CmdParamsLaunchUserAuthentication { get; }

        public CmdUserAuthenticationCanceled CmdUserAuthenticationCanceled { get; }

        public CmdParamsUserAuthenticationCanceled CmdParamsUserAuthenticationCanceled { get; }

        /// <summary>
        /// The view hands the password on as it is typed; it is kept protected.
        /// </summary>
        public void SetPassword(string password) => CmdParamsLaunchUserAuthentication.SecuredPassword.Set(password);
    }
}
