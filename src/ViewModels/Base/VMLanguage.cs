using System;
using Interfaces.Services.IO.LanguagesService;

namespace ViewModels.Base
{
    /// <summary>
    /// Base of the view models: gives the view the strings of the current language, tells it of
    /// changed properties and is disposed with it.
    /// </summary>
    public abstract class VMLanguage : VMBase
    {
        private readonly Func<ILanguagesService> _languagesService;

        protected VMLanguage()
        {
        }

        protected VMLanguage(Func<ILanguagesService> languagesService)
        {
            _languagesService = languagesService;
        }

        /// <summary>
        /// The language service is asked on each read, so the strings follow a language change.
        /// </summary>
        public object StringGroups => _languagesService?.Invoke().StringGroups;
    }
}
