using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.FixedReports;
using Interfaces.Programming;
using Interfaces.Services;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.General;
using CustomExceptions.DataManager;

namespace AAKeysService
{
    /// <summary>
    /// Thin facade over IAAKeysEntityContainer. Every public operation forwards its arguments
    /// unchanged and returns the container's result. Apart from its dependencies, the service keeps
    /// no state of its own.
    /// </summary>
    public class AAKeysService : IAAKeysService
    {
        private IClassFactory _ClassFactory;
        private IClassFactoryEntities _ClassFactoryEntities;
        private ITransceiver _Transceiver;
        private IAAKeysEntityContainer _EntityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="AAKeysService"/> class.
        /// </summary>
        /// <param name="classFactory">The ClassFactory to retrieve objects from.</param>
        public AAKeysService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // The container is fetched once, here, and may be null. Construction still succeeds in
            // that case, and the failure surfaces on the first call that uses EntityContainer. A
            // null classFactory fails immediately with a NullReferenceException.
            _EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<IAAKeysDataContainer>().GetEntityContainer<IAAKeysEntityContainer>();
        }

        #region Helper Properties
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IAAKeysEntityContainer EntityContainer
        {
            get
            {
                // This check runs on every access, so each service call throws
                // DataContainerNotFoundException for as long as the container is missing. Nothing
                // here retries the lookup later.
                if (_EntityContainer == null)
                {
                    throw new DataContainerNotFoundException("AAKeysEntityContainer", null);
                }

                return _EntityContainer;
            }
        }

        private IClassFactoryEntities ClassFactoryEntities
        {
            get
            {
                // The entities factory is read from ClassFactory on first use and then reused for
                // the life of this instance.
                if (_ClassFactoryEntities == null)
                {
                    _ClassFactoryEntities = ClassFactory.Entities;
                }

                return _ClassFactoryEntities;
            }
        }

        private ITransceiver Transceiver
        {
            get
            {
                // The transceiver is generated on first access only. Later accesses return that
                // same instance rather than generating a new one.
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }

                return _Transceiver;
            }
        }
        #endregion

        /// <summary>
        /// Gets the AAKeys within the specified range for a given installation.
        /// </summary>
        /// <param name="aaCompanyCode">The company code.</param>
        /// <param name="idInstallation">The installation identifier.</param>
        /// <param name="rangeFrom">The range from.</param>
        /// <param name="rangeTo">The range to.</param>
        /// <returns>
        /// Returns an object containing the AAKeys within the specified range for a given installation.
        /// </returns>
        public IAAKeysRangeInformation GetAAKeysRangeByInstallation(AACompanyCode aaCompanyCode, int idInstallation, int rangeFrom, int rangeTo)
        {
            return EntityContainer.GetAAKeysRangeByInstallation(aaCompanyCode, idInstallation, rangeFrom, rangeTo);
        }

        /// <summary>
        /// Gets the AAKey with the specified identifier.
        /// </summary>
        /// <param name="idKey">The identifier of the AAKey to retrieve.</param>
        /// <returns>Returns the AAKey with the specified identifier.</returns>
        public Task<IAAKey> GetAAKeyByIDAsync(int idKey)
        {
            // Task.Run moves the lookup onto the thread pool. A DataContainerNotFoundException or
            // a container error is therefore stored in the returned task and raised on await, not
            // thrown from this call.
            return Task.Run(() => GetAAKeyByID(idKey));
        }

        /// <summary>
        /// Gets the AAKey with the specified identifier.
        /// </summary>
        /// <param name="idKey">The identifier of the AAKey to retrieve.</param>
        /// <returns>Returns the AAKey with the specified identifier.</returns>
        public IAAKey GetAAKeyByID(int idKey)
        {
            return EntityContainer.GetAAKeyByID(idKey);
        }

        /// <summary>
        /// Retrieves all of the issuable master keys that match the given installation ID.
        /// </summary>
        /// <param name="idInstallation">The Installation ID to match against.</param>
        /// <returns>Returns issuable master keys that match the given installation ID.</returns>
        public Task<List<IAAKey>> GetIssuableKeysByInstallationAsync(int idInstallation)
        {
            // Unlike GetAAKeyByIDAsync, EntityContainer is evaluated synchronously here. A missing
            // container throws directly from this call before any task is returned. The same holds
            // for every other Task-returning method below that forwards to the container.
            return EntityContainer.GetIssuableKeysByInstallationAsync(idInstallation);
        }

        /// <summary>
        /// Sets the given field on the AAKey with the specified ID.
        /// </summary>
        /// <param name="idAAKey">The AAKey ID of the AAKey to be modified.</param>
        /// <param name="recordVersion">The record version of the AAKey to be modified.</param>
        /// <param name="idField">The ID of the field to be set.</param>
        /// <param name="oldValue">The value that the field is currently set to.</param>
        /// <param name="newValue">The new value for the field.</param>
        /// <returns>Returns the new record version if it was set successfully.</returns>
        public int SetAAKeyField(int idAAKey, int recordVersion, int idField, object oldValue, object newValue)
        {
            // The result is the record version to use for the next edit of this key. The caller
            // passes the version it last read, along with the value it believes the field
            // currently holds.
            return EntityContainer.SetAAKeyField(idAAKey, recordVersion, idField, oldValue, newValue);
        }

        /// <summary>
        /// Creates a new AAKey and adds it to the database.
        /// </summary>
        /// <returns>Returns the entity of the newly created AAKey</returns>
        public Task<IAAKey> CreateNewAAKeyAsync()
        {
            return EntityContainer.CreateAAKeyAsync();
        }

        /// <summary>
        /// Creates a new RKey and adds it to the database.
        /// </summary>
        /// <param name="idInstallation">The installation ID of the Installation that the RKey will be added to.</param>
        /// <returns>Returns the entity of the newly created RKey</returns>
        public Task<IAAKey> CreateNewRKeyAsync(int idInstallation)
        {
            return EntityContainer.CreateRKeyAsync(idInstallation);
        }

        /// <summary>
        /// Deletes the associated AAKey from the database.
        /// </summary>
        /// <param name="idAAKey">The ID of the AAKey to remove.</param>
        public Task DeleteAAKeyAsync(int idAAKey)
        {
            return EntityContainer.DeleteAAKeyAsync(idAAKey);
        }

        /// <summary>
        /// Deletes an RKey from the current CLIQ Express Installation.
        /// </summary>
        /// <param name="idAAKey">The ID of the RKey to be removed.</param>
        public Task DeleteRKeyAsync(int idAAKey, int idInstallation)
        {
            return EntityContainer.DeleteRKeyAsync(idAAKey, idInstallation);
        }

        /// <summary>
        /// Programs an TALRETRA Key to make it a valid master key in the system.
        /// </summary>
        /// <param name="idAAKey">The ID of the AAKey to be programmed.</param>
        /// <param name="marking">The marking to associate with the AAKey.</param>
        /// <returns>
        /// Returns the result of programming the AAKey.
        /// </returns>
        public Task<IAAKeyProgrammingResult> ProgramAAKeyAsync(int idAAKey, string marking)
        {
            // The returned task is the container's own task. Programming outcome details arrive in
            // the result object rather than in this method's return type.
            return EntityContainer.ProgramAAKeyAsync(idAAKey, marking);
        }

        /// <summary>
        /// Programs an TALRETRA Key to make it a valid master key in the system.
        /// </summary>
        /// <param name="idAAKey">The ID of the AAKey to be programmed.</param>
        /// <param name="marking">The marking to associate with the AAKey.</param>
        /// <returns>
        /// Returns the result of programming the AAKey.
        /// </returns>
        public Task<IRKeyProgrammingResult> ProgramCLIQExpressKeyAsync(int idAAKey, string marking)

        {
            // This uses the same forwarding as ProgramAAKeyAsync, but it calls a different
            // container operation and returns an RKey result type.
            return EntityContainer.ProgramCLIQExpressKeyAsync(idAAKey, marking);
        }

        /// <summary>
        /// Gets the PINPUK list for an installation.
        /// </summary>
        /// <param name="idInstallation">The installation the retrieve the PINPUK list for.</param>
        /// <returns>
        /// Returns the PINPUK list asynchronously.
        /// </returns>
        public Task<IPinPukListResult> GetPinPukListByInstallationAsync(int idInstallation)
        {
            return EntityContainer.GetPinPukListByInstallationAsync(idInstallation);
        }

        /// <summary>
        /// Gets the PINPUK information for an AAKey.
        /// </summary>
        /// <param name="idAAKey">The identifier for the AAKey.</param>
        /// <param name="fcode">The FCode of the IKey.</param>
        /// <returns>
        /// Returns the PINPUK list asynchronously.
        /// </returns>
        public Task<IPinPukListItem> GetPINPUKInformationByIDAsync(int idAAKey, CLIQFCode fcode)
        {
            return EntityContainer.GetPINPUKInformationByIDAsync(idAAKey, fcode);
        }

        /// <summary>
        /// Changes the pin of the AAKey.
        /// </summary>
        /// <param name="messageAuthenticationData">The message authentication data of the current system owner.</param>
        /// <param name="newPin">The new pin of the AAKey. The length must be of length 4 to 8, and match the old pin lengths.</param>
        public void ChangeAAKeyPin(AuthenticationData messageAuthenticationData, ProtectedString newPin)
        {
            // This is synchronous. Any validation failure on the new PIN comes from the container
            // as an exception on this call.
            EntityContainer.ChangeAAKeyPin(messageAuthenticationData, newPin);
        }

        /// <summary>
        /// Validates the Master AAKey replacement OTP.
        /// </summary>
        /// <param name="password">The OTP password to validate.</param>
        public void ValidateMasterAAKeyReplacementOTP(ProtectedString password)
        {
            // There is no return value, so a failed validation can only be reported by an
            // exception from the container.
            EntityContainer.ValidateMasterAAKeyReplacementOTP(password);
        }

        /// <summary>
        /// Programs a replacement master key.
        /// </summary>
        /// <param name="marking">The marking of the new replacement master key.</param>
        /// <returns>Returns the result of programming a replacement master key.</returns>
        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyAsync(string marking)
        {
            return EntityContainer.ProgramReplacementKeyAsync(marking);
        }

        /// <summary>
        /// All four arguments are passed through without checks here. Any validation of the token
        /// or the paper keys string is left to the container.
        /// </summary>
        public Task ValidatePaperKeys(InstallationType programType, AACompanyCode companyCode, ProtectedString accessToken, string paperKeys)
        {
            return EntityContainer.ValidatePaperKeys(programType, companyCode, accessToken, paperKeys);
        }

        public Task ValidatePaperKeysOTP(ProtectedString password)
        {
            return EntityContainer.ValidatePaperKeysOTP(password);
        }

        /// <summary>
        /// Unlike ProgramReplacementKeyAsync, this takes a company code, which is forwarded
        /// together with the marking.
        /// </summary>
        public Task<IReplacementKeyProgrammingResult> ProgramReplacementKeyForPaperKeysAsync(AACompanyCode companyCode, string marking)
        {
            return EntityContainer.ProgramReplacementKeyForPaperKeysAsync(companyCode, marking);
        }
    }
}
