/*
 * Passes application startup and dispatcher-level unhandled exceptions to one AppCommon instance.
 * At startup it supplies the CLIQ Express exception translations, the release-branch installation
 * type and the program-dependent strings.
 */
using System.Windows;
using System.Windows.Threading;
using Heimdal;
using Interfaces.Services.IO.LanguagesService;
using Strings;
using Types.General;

namespace CLIQ_Express
{
    /// <summary>
    ///     Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private readonly AppCommon _appCommon = new AppCommon();

        private void OnStartup(object sender, StartupEventArgs e)
        {
            // The lambda delays the lookup, so string groups for the default language profile are
            // fetched whenever a string is read, not once here.
            var programDependentStrings = new CliqExpressStrings(() => StringHelper.GetStringGroups(CliqUserLanguageProfile.Default));

            _appCommon.OnStartup(new CliqExpressExceptionTranslations(),
                                 InstallationType.ReleaseBranch,
                                 programDependentStrings);
        }

        /// <summary>
        /// Forwards only the event arguments; the sender is ignored.
        /// </summary>
        private void OnUnhandledException(object                               sender,
                                          DispatcherUnhandledExceptionEventArgs args) => 
            _appCommon.OnUnhandledException(args);
    }
}
