using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using Interfaces.Programming;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's AAKeysDispatcher.
    /// </summary>
    public class AAKeysEntityContainer : TransceiverEntityContainer, IAAKeysEntityContainer
    {
        public AAKeysEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo)
        {
            return Transceiver.AAKeysDispatcher.GetAAKeysRangeByInstallation(aaCompanyCode, idInstallation, rangeFrom, rangeTo);
        }

        public IAAKey GetAAKeyByID(int idKey)
        {
            return Transceiver.AAKeysDispatcher.GetAAKeyByID(idKey);
        }

        public Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation)
        {
            return Transceiver.AAKeysDispatcher.GetIssuableKeysByInstallationAsync(idInstallation);
        }

        public int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.AAKeysDispatcher.SetAAKeyField(idAAKey, recordVersion, idField, oldValue, newValue);
        }

        public Task<IAAKey> CreateAAKeyAsync()
        {
            return Transceiver.AAKeysDispatcher.CreateAAKeyAsync();
        }

        public Task<IAAKey> CreateRKeyAsync(int idInstallation)
        {
            return Transceiver.AAKeysDispatcher.CreateRKeyAsync(idInstallation);
        }

        public Task DeleteAAKeyAsync(int idAAKey)
        {
            return Transceiver.AAKeysDispatcher.DeleteAAKeyAsync(idAAKey);
        }

        public Task DeleteRKeyAsync(int idAAKey, int idInstallation)
        {
            return Transceiver.AAKeysDispatcher.DeleteRKeyAsync(idAAKey, idInstallation);
        }

        public Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idAAKey, string marking)
        {
            return Transceiver.AAKeysDispatcher.ProgramCLIQExpressKeyAsync(idAAKey, marking);
        }

        public Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking)
        {
            return Transceiver.AAKeysDispatcher.ProgramAAKeyAsync(idAAKey, marking);
        }

        public Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation)
        {
            return Transceiver.AAKeysDispatcher.GetPinPukListByInstallationAsync(idInstallation);
        }

        public Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode)
        {
            return Transceiver.AAKeysDispatcher.GetPINPUKInformationByIDAsync(idAAKey, fcode);
        }

        public void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, ProtectedString newPin)
        {
            Transceiver.AAKeysDispatcher.ChangeAAKeyPin(messageAuthenticationData, newPin);
        }

        public void ValidateMasterAAKeyReplacementOTP(ProtectedString password)
        {
            Transceiver.AAKeysDispatcher.ValidateMasterAAKeyReplacementOTP(password);
        }

        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking)
        {
            return Transceiver.AAKeysDispatcher.ProgramReplacementKeyAsync(marking);
        }

        public Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, ProtectedString accessToken, string paperKeys)
        {
            return Transceiver.AAKeysDispatcher.ValidatePaperKeys(programType, companyCode, accessToken, paperKeys);
        }

        public Task ValidatePaperKeysOTP(ProtectedString password)
        {
            return Transceiver.AAKeysDispatcher.ValidatePaperKeysOTP(password);
        }

        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking)
        {
            return Transceiver.AAKeysDispatcher.ProgramReplacementKeyForPaperKeysAsync(companyCode, marking);
        }
    }
}
