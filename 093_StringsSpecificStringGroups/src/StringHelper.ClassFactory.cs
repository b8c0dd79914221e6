using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;

namespace Strings
{
    public static partial class StringHelper
    {
        private static IClassFactory _classFactory;

        /// <summary>
        /// Set once at startup; the texts are read from the languages service of its service
        /// manager.
        /// </summary>
        public static IClassFactory ClassFactory
        {
            get { return _classFactory; }
            set
            {
                _classFactory = value;
                _languagesService = () => value.Managers.ServiceManager().GetService<ILanguagesService>();
            }
        }
    }
}
