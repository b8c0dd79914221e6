/*
 * Declares PD setup card actions over an IProgrammingDeviceOptions: showing the card, updating and
 * closing it, updating the time, choosing a date and time, and capturing the port asynchronously.
 */
using Interfaces.Entities.ElectronicProducts;
using System;
using Types.General;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface IPDSetupActions
    {
        // PDSetup
        Task ShowPDSetupCard(UIBehaviour behaviour, IProgrammingDeviceOptions programmingDeviceOptions);
        /// <summary>
        /// Returns an IProgrammingDeviceOptions rather than void, so the caller gets options back
        /// when the card is closed.
        /// </summary>
        IProgrammingDeviceOptions UpdatePDSetupAndCloseCard(UIBehaviour behaviour, IProgrammingDeviceOptions programmingDeviceOptions);
        // PDSetup
        void UpdateTimePDSetup(IProgrammingDeviceOptions programmingDeviceOptions);
        void SelectPDDateTime(DateTime PDDateTime);
        Task CapturingPortPDSetupAsync(IProgrammingDeviceOptions programmingDeviceOptions);
    }
}
