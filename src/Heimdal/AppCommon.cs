/*
 * Bootstraps the desktop application: OnStartup fixes the working directory, hooks certificate
 * validation, installs Telerik localization, and builds and starts the application controller with
 * layered exception translations. OnUnhandledException logs and shows dispatcher errors, using a
 * service manager and logger that are resolved from the IoC container on first use and then
 * cached.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Windows.Threading;
using Controls.Utils;
using ExceptionUtils;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Telerik.Windows.Controls;
using Types.General;
using static ExceptionUtils.GeneralExceptionUtilsFacade;

namespace Heimdal
{
    public class AppCommon
    {
        private IServiceManager _ServiceManager;
        private IServiceManager ServiceManager =>
            _ServiceManager ?? (_ServiceManager = IoC.Resolve<IClassFactory>().Managers.ServiceManager());

        private ILoggerService _Logger;
        private ILoggerService Logger => _Logger ?? (_Logger = ServiceManager.GetService<ILoggerService>());

        public void OnStartup(IExceptionTypeTranslations programDependentExceptionTypeTranslations,
            InstallationType programType, IProgramDependentStrings programDependentStrings)
        {
            // Falls back to the executing assembly when there is no entry assembly, so relative
            // file paths resolve against the program folder rather than the launch directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location));
            // Appended with += to the process-wide callback, so it applies to every
            // ServicePointManager connection alongside any existing handlers.
            ServicePointManager.ServerCertificateValidationCallback += CreateRemoteCertificateValidationCallback();
            LocalizationManager.Manager = new TranslationsLocalizationManager();
            // The program-specific and authentication-key translations are combined and then
            // string-formatted; the key is wrapped in Lazy so it is read only when first needed.
            var applicationController =
                new ApplicationController(
                    new StringFormatExceptionTranslations(
                        new CompositeExceptionTranslations(
                            programDependentExceptionTypeTranslations,
                            new WithAuthenticationKeyParameterExceptionTypeTranslations()
                        ),
                        new Lazy<string>(() => programDependentStrings.AuthenticationKey)
                        ),
                    programType,
                    programDependentStrings);
            applicationController.Start();
        }

        private static RemoteCertificateValidationCallback CreateRemoteCertificateValidationCallback() =>
            RemoteCertificateValidationCallbackFactory.Create(new SelfSignedCertificateIdentity
            {
                CaOrganization = "SOLRIREX AB",
                CaOrganizationUnit = "SOLRIREX",
                CaCommonName = "Heimdal_CA",
                Organization = "HEIMDAL",
                OrganizationUnit = "HeimdalServer"
            });

        public void OnUnhandledException(DispatcherUnhandledExceptionEventArgs args)
        {
            // The null-conditional call skips logging if the service lookup returned null, and the
            // message is still shown.
            Logger?.LogException(args.Exception);
            ShowExceptionMessage(args.Exception);
        }
    }
}
