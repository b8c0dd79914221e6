/*
 * Declares electronic-information actions for a CLIQAPIPDPort: port selection, local and remote PD
 * cards, and awaitable diagnostic report generation for that port.
 */
using CLIQAPI.Types.Communication;
using System.Threading.Tasks;

namespace Interfaces.Actions.ElectronicInformation
{
    public interface IElectronicInformationActions
    {
        void ShowElectronicInformationSelectPort();

        void ShowElectronicInformationCard(CLIQAPIPDPort port);

        void ShowElectronicInformationRemotePDCard(CLIQAPIPDPort port);

        Task GenerateDiagnosticReportAsync(CLIQAPIPDPort port);
    }
}
