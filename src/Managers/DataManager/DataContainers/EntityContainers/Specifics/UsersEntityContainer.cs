using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Misc;
using Interfaces.Replies;
using Interfaces.Services.Users;
using Types.Entities.Users;
using Types.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's UsersDispatcher.
    /// </summary>
    public class UsersEntityContainer : TransceiverEntityContainer, IUsersEntityContainer
    {
        public UsersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IUser GetUserByUsername(string username)
        {
            return Transceiver.UsersDispatcher.GetUserByUsername(username);
        }

        public int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Transceiver.UsersDispatcher.SetUserField(idInstallation, idUser, recordVersion, idField, oldValue, newValue);
        }

        public Task<int> SetUserRightsAsync(int idInstallation, int idUser, int recordVersion, List<IUserRightToUpdate> userRightsToUpdate)
        {
            return Transceiver.UsersDispatcher.SetUserRightsAsync(idInstallation, idUser, recordVersion, userRightsToUpdate);
        }

        public IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo)
        {
            return Transceiver.UsersDispatcher.GetUsersRangeByInstallation(idInstallation, rangeFrom, rangeTo);
        }

        public Task<int> SetUserImageAsync(int idInstallation, int idUser, int recordVersion, object oldImage, object newImage)
        {
            return Transceiver.UsersDispatcher.SetUserImageAsync(idInstallation, idUser, recordVersion, oldImage, newImage);
        }

        public IUser GetUserByID(int idInstallation, int idUser)
        {
            return Transceiver.UsersDispatcher.GetUserByID(idInstallation, idUser);
        }

        public Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType)
        {
            return Transceiver.UsersDispatcher.GetUserRightsAsync(idInstallation, idUser, userType);
        }

        public Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user)
        {
            return Transceiver.UsersDispatcher.IssueKeyToUserAsync(Key, user);
        }

        public Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user)
        {
            return Transceiver.UsersDispatcher.RetrieveKeyFromUserAsync(Key, user);
        }

        public Task<ICreateNewUserReplyInformation> CreateNewUserAsync(IUser newUser, IUserRightItems userRights)
        {
            return Transceiver.UsersDispatcher.CreateNewUserAsync(newUser, userRights);
        }

        public Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(IUser user)
        {
            return Transceiver.UsersDispatcher.CreateNewAdminUserAsync(user);
        }

        public Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode)
        {
            return Transceiver.UsersDispatcher.GetUsersByAACompanyCodeAsync(companyCode);
        }

        public Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation)
        {
            return Transceiver.UsersDispatcher.GetUsernamesByInstallationAsync(idInstallation);
        }

        /// <summary>
        /// The EULA calls go through the transceiver's others dispatcher.
        /// </summary>
        public Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser)
        {
            return Transceiver.OthersDispatcher.CheckUserHasReadEULAAsync(idInstallation, idUser);
        }

        public Task SetUserHasReadEULAAsync(int idInstallation, int idUser)
        {
            return Transceiver.OthersDispatcher.SetUserHasReadEULAAsync(idInstallation, idUser);
        }

        public Task<IEULAManagementItem> GetEULAFilesAsync()
        {
            return Transceiver.OthersDispatcher.GetEULAFilesAsync();
        }

        public Task SetUserByIDAsync(IUser user)
        {
            return Transceiver.UsersDispatcher.SetUserByIDAsync(user);
        }

        public Task<int> AddUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value)
        {
            return Transceiver.UsersDispatcher.AddUserContactInformationAsync(idInstallation, idUser, recordVersion, value);
        }

        public Task<int> DeleteUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value)
        {
            return Transceiver.UsersDispatcher.DeleteUserContactInformationAsync(idInstallation, idUser, recordVersion, value);
        }

        public Task<int> UpdateUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem oldValue, IContactInformationItem newValue)
        {
            return Transceiver.UsersDispatcher.UpdateUserContactInformationAsync(idInstallation, idUser, recordVersion, oldValue, newValue);
        }

        public Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion)
        {
            return Transceiver.UsersDispatcher.DeleteUserByIDAsync(ID, idInstallation, recordVersion);
        }
    }
}
