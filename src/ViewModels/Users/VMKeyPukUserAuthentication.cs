using Commands.AAKeyList;
using Commands.CmdParameters.AAKeyList;
using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// View model of the window where a key user authenticates with the PUK of the key: the PUK
    /// and the new PIN typed twice, and the command that keeps them for the login that follows.
    /// </summary>
    public class VMKeyPukUserAuthentication : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITranslations _translations;

        public VMKeyPukUserAuthentication(IClassFactory classFactory, ITranslations translations)
        {
            _classFactory = classFactory;
            _translations = translations;
            CmdChangeAAKeyPinUsingPukAndLogin = classFactory.Commands.ResolveCommand<CmdChangeAAKeyPinUsingPukAndLogin>();
            CmdParamsChangeAAKeyPinUsingPukAndLogin = new CmdParamsChangeAAKeyPinUsingPukAndLogin(translations);
        }

        public CmdChangeAAKeyPinUsingPukAndLogin CmdChangeAAKeyPinUsingPukAndLogin { get; }

        public CmdParamsChangeAAKeyPinUsingPukAndLogin CmdParamsChangeAAKeyPinUsingPukAndLogin { get; }
    }
}
