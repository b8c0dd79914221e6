/*
 * Declares factory methods for assorted helpers: an IGenericTimer, IRTFUtils, a magnetic card data
 * analyzer, a desktop alert manager, and dispatchers for client custom commands and remote PD
 * commands.
 */
using Interfaces.Controls;
using Interfaces.MagneticCards;
using Interfaces.Misc;
using Interfaces.Utils;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralMisc
    {
        IGenericTimer GenerateGenericTimer();
        IRTFUtils GenerateRTFUtils();
        IMagneticCardDataAnalyzer GenerateMagneticCardDataAnalyzer();
        IDesktopAlertManager GenerateDesktopAlertManager();
        IClientCustomCommandProcessorDispatcher GenerateCustomCommandDispatcher();
        IClientRemotePDCommandProcessorDispatcher GenerateRemotePDCommandDispatcher();
    }
}
