using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using ViewModels.Base;

namespace ViewModels.About
{
    /// <summary>
    /// View model of the About window.
    /// </summary>
    public class VMAbout : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITranslations _translations;

        public VMAbout(IClassFactory classFactory, ITranslations translations)
        {
            _classFactory = classFactory;
            _translations = translations;
        }
    }
}
