using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CustomExceptions.DataManager;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Misc;
using Interfaces.Replies;
using Interfaces.Services;
using Interfaces.Services.Users;
using OnlineSOs.Misc;
using Types.Entities.Users;
using Types.General;

namespace Heimdal.SecurityServices.UsersServices
{
    /// <summary>
    /// Facade over IUsersEntityContainer, which forwards to the transceiver's users and others
    /// dispatchers. The blocking lookups have awaitable forms that run them on the thread pool.
    /// </summary>
    public class UsersService : IUsersService
    {
        private IClassFactory _ClassFactory;
        private IUsersEntityContainer _EntityContainer;

        public UsersService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<IUsersDataContainer>().GetEntityContainer<IUsersEntityContainer>();
        }

        private IUsersEntityContainer EntityContainer
        {
            get
            {
                if (_EntityContainer == null)
                {
                    throw new DataContainerNotFoundException("UsersEntityContainer", null);
                }

                return _EntityContainer;
            }
        }

        public Task<IUser> GetUserByUsernameAsync(string username) => Task.Run(() => GetUserByUsername(username));

        public IUser GetUserByUsername(string username) => EntityContainer.GetUserByUsername(username);

        public int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, Object oldValue, Object newValue) =>
            EntityContainer.SetUserField(idInstallation, idUser, recordVersion, idField, oldValue, newValue);

        public Task<int> SetUserRightsAsync(int idInstallation, int idUser, int recordVersion, List<IUserRightToUpdate> userRightsToUpdate) =>
            EntityContainer.SetUserRightsAsync(idInstallation, idUser, recordVersion, userRightsToUpdate);

        public IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo) =>
            EntityContainer.GetUsersRangeByInstallation(idInstallation, rangeFrom, rangeTo);

        public Task<int> SetUserImageAsync(int idInstallation, int idUser, int recordVersion, Object oldImage, Object newImage) =>
            EntityContainer.SetUserImageAsync(idInstallation, idUser, recordVersion, oldImage, newImage);

        public Task<IUser> GetUserByIDAsync(int idInstallation, int idUser) => Task.Run(() => GetUserByID(idInstallation, idUser));

        public IUser GetUserByID(int idInstallation, int idUser) => EntityContainer.GetUserByID(idInstallation, idUser);

        public Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType) =>
            EntityContainer.GetUserRightsAsync(idInstallation, idUser, userType);

        public Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user) => EntityContainer.IssueKeyToUserAsync(Key, user);

        public Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user) => EntityContainer.RetrieveKeyFromUserAsync(Key, user);

        public Task<ICreateNewUserReplyInformation> CreateNewUserAsync(IUser user, IUserRightItems userRights) => EntityContainer.CreateNewUserAsync(user, userRights);

        public Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(IUser newUser) => EntityContainer.CreateNewAdminUserAsync(newUser);

        public Task<int> AddUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value) =>
            EntityContainer.AddUserContactInformationAsync(idInstallation, idUser, recordVersion, value);

        public Task<int> DeleteUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value) =>
            EntityContainer.DeleteUserContactInformationAsync(idInstallation, idUser, recordVersion, value);

        public Task<int> UpdateUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem oldValue, IContactInformationItem newValue) =>
            EntityContainer.UpdateUserContactInformationAsync(idInstallation, idUser, recordVersion, oldValue, newValue);

        public Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation) => EntityContainer.GetUsernamesByInstallationAsync(idInstallation);

        public Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser) => EntityContainer.CheckUserHasReadEULAAsync(idInstallation, idUser);

        public Task SetUserHasReadEULAAsync(int idInstallation, int idUser) => EntityContainer.SetUserHasReadEULAAsync(idInstallation, idUser);

        public Task<IEULAManagementItem> GetEULAFilesAsync() => EntityContainer.GetEULAFilesAsync();

        public Task SetUserByIDAsync(IUser user) => EntityContainer.SetUserByIDAsync(user);

        public Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion) => EntityContainer.DeleteUserByIDAsync(ID, idInstallation, recordVersion);

        /// <summary>
        /// The program holds no built-in master administrator credentials, so these four cannot
        /// answer.
        /// </summary>
        public Task<Boolean> IsHardcodedMasterAdministratorUsernameAsync(String username) => throw NoHardcodedMasterAdministrator();

        public Task<Boolean> IsHardcodedMasterAdministratorPasswordAsync(ProtectedString password) => throw NoHardcodedMasterAdministrator();

        public Boolean IsHardcodedMasterAdministratorUsername(String username) => throw NoHardcodedMasterAdministrator();

        public Boolean IsHardcodedMasterAdministratorPassword(ProtectedString password) => throw NoHardcodedMasterAdministrator();

        private static NotSupportedException NoHardcodedMasterAdministrator() =>
            new NotSupportedException("No built-in master administrator username or password exists in the program to compare against.");

        public Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode) => EntityContainer.GetUsersByAACompanyCodeAsync(companyCode);
    }
}
