using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// View model of the window where a key user authenticates with the PUK of the key.
    /// </summary>
    public class VMKeyPukUserAuthentication : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITranslations _translations;

        public VMKeyPukUserAuthentication(IClassFactory classFactory, ITranslations translations)
        {
            _classFactory = classFactory;
            _translations = translations;
        }
    }
}
