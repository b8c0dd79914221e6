/*
 * Declares AA key operations: ranged listing per company code and installation, lookups, issuable
 * keys, field edits, and creation and deletion of AA and R keys. It also covers programming of AA,
 * CLIQ Express and replacement keys, PIN/PUK listing, PIN change, OTP and paper-key validation,
 * and clearing the container's data.
 */
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Programming;
using OnlineSOs.SecureServerMessages;
using Types.General;
using OnlineSOs.Misc;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface IAAKeysEntityContainer
	{
		IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo);
		IAAKey GetAAKeyByID(int idKey);
		Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation);
		int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue);
		Task<IAAKey> CreateAAKeyAsync();
		Task<IAAKey> CreateRKeyAsync(int idInstallation);
		Task DeleteAAKeyAsync(int idAAKey);
		Task DeleteRKeyAsync(int idAAKey, int idInstallation);

		/// <summary>
		/// Each programming call takes a marking string and returns a result object specific to the
		/// key kind.
		/// </summary>
		Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idAAKey, string marking);
		Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking);
		Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation);
		Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode);
		
		void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, ProtectedString newPin);

		void ValidateMasterAAKeyReplacementOTP(ProtectedString password);
		
		Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking);
		/// <summary>
		/// Paper keys are checked against the program type, company code and access token; a
		/// separate call validates the related one-time password.
		/// </summary>
		Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, ProtectedString accessToken, string paperKeys);
		Task ValidatePaperKeysOTP(ProtectedString password);
		Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking);
		void ClearData();
	}
}
