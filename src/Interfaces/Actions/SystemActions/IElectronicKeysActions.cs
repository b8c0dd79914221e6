/*
 * Declares electronic key operations: field writes and reads, and key, options-information and
 * wafer-information cards. They also cover creation of single keys or ranges for CLIQGo or for a
 * CWM key group, deletion and programming.
 */
using Interfaces.Entities.CLIQ.SubClasses;
using Interfaces.Entities.Systems;
using Interfaces.GetFieldResults;
using System.Threading.Tasks;
using Types.General;
using Types.Programming;

namespace Interfaces.Actions.SystemActions
{
    public interface IElectronicKeysActions
    {
        Task UpdateElectronicKeyField(IElectronicKey electronicKey, int idElecKey, int idField, object oldValue, object newValue);
        void ShowElectronicKeyCard(IElectronicKey electronicKey, UIBehaviour behaviour);
        void ShowOptionsInfoCard(ICLIQOptionsInformation CLIQOptionsInformation);
        void ShowWaferInfoCard(ICLIQWaferInformation CLIQWaferInformation);
        IGetElecKeyFieldResult GetElecKeyField(int idInstallation, int idSystem, int idKeyGroup, int idElecKey, int idField);
        Task CreateCLIQGoElectronicKey();
        /// <summary>
        /// CWM creation needs a key group id, while CLIQGo creation takes none.
        /// </summary>
        Task CreateCWMElectronicKey(int idKeyGroup);
        Task CreateCLIQGoElectronicKeyRange(int quantity, bool isCliqConnect);
        Task CreateCWMElectronicKeyRange(int idKeyGroup, int quantity, bool isCliqConnect);
        /// <summary>
        /// Deletion takes a ProgrammingElectronicKey rather than the IElectronicKey used by the
        /// other members.
        /// </summary>
        Task DeleteElectronicKeyAsync(ProgrammingElectronicKey key);
        void ProgramElectronicKeyAsync(IElectronicKey electronicKey);
    }
}
