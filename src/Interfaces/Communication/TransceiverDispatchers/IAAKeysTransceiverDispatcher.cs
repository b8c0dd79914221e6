/*
 * Declares the calls a client makes to work with AA keys and R keys through a transceiver
 * dispatcher. It covers paged reads by installation, single lookups, field edits, creation,
 * deletion and programming. It also covers PIN/PUK lists, PIN change, replacement-key programming,
 * and paper-key and OTP validation. Range reads, single lookups, field edits, the PIN change and
 * the master replacement OTP check are synchronous; every other call returns a Task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using Interfaces.Programming;
using OnlineSOs.SecureServerMessages;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IAAKeysTransceiverDispatcher
    {
        /// <summary>
        /// Returns the keys from rangeFrom to rangeTo of one installation, scoped by the company
        /// code, wrapped in a range-information object.
        /// </summary>
        IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo);

        IAAKey GetAAKeyByID (int idKey);

        Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation);

        /// <summary>
        /// The field is chosen by idField; the caller passes the record version it holds together
        /// with both the old and the new value.
        /// </summary>
        int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<IAAKey> CreateAAKeyAsync();

        Task<IAAKey> CreateRKeyAsync(int idInstallation);

        Task DeleteAAKeyAsync(int idAAKey);

        Task DeleteRKeyAsync(int idRKey, int idInstallation);

        Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking);

        Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idRKey, string marking);

        Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation);

        Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode);

        /// <summary>
        /// The new PIN is carried as a ProtectedString beside the message authentication data, and
        /// the call returns nothing.
        /// </summary>
        void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, OnlineSOs.Misc.ProtectedString newPin);

        void ValidateMasterAAKeyReplacementOTP(OnlineSOs.Misc.ProtectedString password);

        Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking);

        /// <summary>
        /// The paper keys arrive as one string, with the access token held in a ProtectedString and
        /// the installation type and company code given by the caller.
        /// </summary>
        Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, OnlineSOs.Misc.ProtectedString accessToken, string paperKeys);

        Task ValidatePaperKeysOTP(OnlineSOs.Misc.ProtectedString password);

        Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking);
    }
}
