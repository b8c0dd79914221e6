/*
 * Declares awaited actions that show the fixed reports and close the report viewer. Only the
 * reseller activation code report takes an installation and an optional direct-print flag, which
 * defaults to false.
 */
using Interfaces.Entities.Installation;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IFixedReportsActions
    {
        Task ShowPINPUKListReport();
        Task ShowCustomerActivationCodeReport();
        Task ShowResellerActivationCodeReport(IInstallation installation, bool printDirectly = false);
        Task ShowCKeyPINPUKListReport();
        Task ShowLockchartReport();
        Task CloseReportViewer();

        string GetReportFilename();
    }

}
