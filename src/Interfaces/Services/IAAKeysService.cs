/*
 * Declares the operations on AA keys: range queries bounded by rangeFrom and rangeTo, lookups by
 * ID in sync and async form, field edits, creation and deletion of AA and R keys, programming,
 * PIN/PUK lists, PIN changes and replacement-key programming. Two members,
 * ValidateMasterAAKeyReplacementOTP and ValidatePaperKeysOTP, take only a ProtectedString
 * password.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using Optional.Collections;
using Types.General;

namespace Interfaces.Services
{
    using Entities.EntityRanges;
    using Entities.General;
    using FixedReports;
    using Programming;

    public interface IAAKeysService
    {
        IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo);

        Task<IAAKey> GetAAKeyByIDAsync(int idKey);

        IAAKey GetAAKeyByID(int idKey);

        Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation);

        /// <summary>
        /// Field edits follow one shape across these services: entity ID, record version, field ID,
        /// then the old and the new value as object.
        /// </summary>
        int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue);

        Task<IAAKey> CreateNewAAKeyAsync();
        Task<IAAKey> CreateNewRKeyAsync(int idInstallation);

        Task DeleteAAKeyAsync(int idAAKey);

        /// <summary>
        /// Unlike DeleteAAKeyAsync, deleting an R key also takes the installation ID.
        /// </summary>
        Task DeleteRKeyAsync(int idAAKey, int idInstallation);

        Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking);

        Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idAAKey, string marking);

        Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation);

        Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode);

        /// <summary>
        /// Takes the message's AuthenticationData with the new PIN as ProtectedString; it is
        /// synchronous and returns nothing, unlike most members here, which return a Task.
        /// </summary>
        void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, ProtectedString newPin);

        void ValidateMasterAAKeyReplacementOTP(ProtectedString password);

        Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking);

        /// <summary>
        /// Takes installation type, company code, an access token and the paper keys as one string;
        /// ValidatePaperKeysOTP beside it takes only a password.
        /// </summary>
        Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, ProtectedString accessToken, string paperKeys);

        Task ValidatePaperKeysOTP(ProtectedString password);

        /// <summary>
        /// Paper-key counterpart of ProgramReplacementKeyAsync that also takes the company code.
        /// </summary>
        Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking);

    }
}
