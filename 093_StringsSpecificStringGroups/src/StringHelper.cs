using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using Strings.SpecificStringGroups;

namespace Strings
{
    /// <summary>
    /// Gives the texts of the language the user has selected, held by the languages service,
    /// without passing the service around. ClassFactory must be set at startup before any text is
    /// read.
    /// </summary>
    public static class StringHelper
    {
        public static IClassFactory ClassFactory { get; set; }

        private static ILanguagesService LanguagesService => ClassFactory.Managers.ServiceManager().GetService<ILanguagesService>();

        /// <summary>
        /// The string groups of the given CLIQ language profile: Default gives the groups of the
        /// selected language, any other profile the built-in (invariant) texts.
        /// </summary>
        public static Strings.StringGroups GetStringGroups(CliqUserLanguageProfile lang)
        {
            return (Strings.StringGroups)(lang == CliqUserLanguageProfile.Default ? LanguagesService.StringGroups : LanguagesService.InvariantStringGroups);
        }

        /// <summary>
        /// The string groups of the selected language.
        /// </summary>
        public static class StringGroups
        {
            private static Strings.StringGroups Current => GetStringGroups(CliqUserLanguageProfile.Default);

            public static StringGroup_Backups StringGroup_Backups => Current.StringGroup_Backups;
            public static StringGroup_CustomExceptions StringGroup_CustomExceptions => Current.StringGroup_CustomExceptions;
            public static StringGroup_UserRights StringGroup_UserRights => Current.StringGroup_UserRights;
        }
    }
}
