/*
 * Declares the operations callers can invoke on AAKey entities. These cover showing cards, PIN
 * changes, creation and deletion, field reads and writes, programming, PIN/PUK lookups and OTP
 * checks. Some members return tasks and others return void, so only the task-returning ones can be
 * awaited by callers.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.FixedReports;
using Interfaces.GetFieldResults;
using OnlineSOs.Misc;
using System.Threading.Tasks;
using Types.Entities.General;
using Types.General;

namespace Interfaces.Actions.AAKeysActions
{
    public interface IAAKeysActions
    {
        void ShowAAKeyCard(IAAKey aaKey, UIBehaviour behaviour);

        void ShowChangeAAKeyPinCard();

        void ValidateChangeAAKeyPin(ProtectedString currentPin, ProtectedString newPin1, ProtectedString newPin2);
        /// <summary>
        /// Unlike the PIN check above, the PUK variant reports its outcome as a bool, and it takes
        /// a single new PIN instead of two.
        /// </summary>
        bool ValidateChangeAAKeyPinUsingPuk(ProtectedString currentPuk, ProtectedString newPin);

        Task<IAAKey> CreateAAKeyProcess(KeyType keyType, KeyMode keyMode, IInstallation installation);

        Task DeleteAAKeyAsync(IAAKey aaKey);
        Task DeleteRKeyAsync(IAAKey aaKey);

        IGetAAKeyFieldResult GetAAKeyField(int idInstallation, int idAAKey, int idField);
        void SetAAKeyField(IAAKey aaKey, int idInstallation, int idAAKey, int idField, object oldValue, object newValue);

        void ProgramCLIQExpressKeyAsync(IAAKey aaKey);
        void ProgramAAKeyAsync(IAAKey aaKey);

        Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation);
        Task GetPINPUKInformationByIDAsync(IAAKey aakey);

        void ValidateMasterAAKeyReplacementOTP(ProtectedString password);

        void StartPaperKeysProcess();
        void ValidatePaperKeysOTP(ProtectedString password);
    }
}
