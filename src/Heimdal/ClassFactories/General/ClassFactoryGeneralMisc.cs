/*
 * Supplies assorted helpers: the timer, magnetic card analyzer and desktop alert manager come from
 * the container, so their sharing follows its registrations, while the RTF utilities and both
 * client command dispatchers are built with new, giving each call its own instance.
 */
using DesktopLibrary.RTF;
using Heimdal.Utils;
using Interfaces.ClassFactory.General;
using Interfaces.Controls;
using Interfaces.Misc;
using Interfaces.MagneticCards;
using Interfaces.Utils;
using IoCContainer;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralMisc : IClassFactoryGeneralMisc
    {
        public IGenericTimer GenerateGenericTimer() => 
            IoC.Resolve<IGenericTimer>();

        public IRTFUtils GenerateRTFUtils() => 
            new RTFUtils();

        public IMagneticCardDataAnalyzer GenerateMagneticCardDataAnalyzer() =>
            IoC.Resolve<IMagneticCardDataAnalyzer>();

        /// <summary>
        /// Both grouped list builders in GroupingListViewModelFactory call this for the alert
        /// manager they pass to their result.
        /// </summary>
        public IDesktopAlertManager GenerateDesktopAlertManager() => 
            IoC.Resolve<IDesktopAlertManager>();

        public IClientCustomCommandProcessorDispatcher GenerateCustomCommandDispatcher() =>
            new ClientCustomCommandDispatcher();

        public IClientRemotePDCommandProcessorDispatcher GenerateRemotePDCommandDispatcher() =>
            new ClientRemotePDCommandDispatcher();
    }
}
