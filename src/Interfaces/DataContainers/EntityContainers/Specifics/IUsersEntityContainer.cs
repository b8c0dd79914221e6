/*
 * Declares user storage: lookup by username or id, paged ranges, updates to fields, images and
 * rights, creation of normal and admin users, deletion, and company-wide queries. It also covers
 * issuing and retrieving keys for a user, the user's EULA read state, and contact information that
 * is added, updated or deleted one item at a time. Field, rights, image, contact and delete calls
 * carry the caller's recordVersion.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Entities.Misc;
using Interfaces.Replies;
using Interfaces.Services.Users;
using Types.Entities.Users;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IUsersEntityContainer
    {
        /// <summary>
        /// Looks up by username alone, without an installation id, unlike GetUserByID.
        /// </summary>
        IUser GetUserByUsername(string username);

        int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// Applies a list of IUserRightToUpdate in one call under a single recordVersion.
        /// </summary>
        Task<int> SetUserRightsAsync(
            int idInstallation,
            int idUser,
            int recordVersion,
           List<IUserRightToUpdate> userRightsToUpdate);

        IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo);

        Task<int> SetUserImageAsync(int idInstallation, int idUser, int recordVersion, object oldImage, object newImage);

        IUser GetUserByID(int idInstallation, int idUser);

        Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType);

        Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user);

        Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user);

        Task<ICreateNewUserReplyInformation> CreateNewUserAsync(
            IUser newUser,
            IUserRightItems userRights);

        Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(
            IUser user);

        /// <summary>
        /// Returns users for a company code as an ObservableCollection, unlike the List returned
        /// for usernames.
        /// </summary>
        Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode);

        Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation);

        Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser);

        Task SetUserHasReadEULAAsync(int idInstallation, int idUser);

        Task<IEULAManagementItem> GetEULAFilesAsync();

        Task SetUserByIDAsync(IUser user);

        Task<int> AddUserContactInformationAsync(
            int idInstallation,
            int idUser,
            int recordVersion,
            IContactInformationItem value);

        Task<int> DeleteUserContactInformationAsync(
            int idInstallation,
            int idUser,
            int recordVersion,
            IContactInformationItem value);

        /// <summary>
        /// Update takes both the old and the new contact item, while add and delete take only one
        /// item.
        /// </summary>
        Task<int> UpdateUserContactInformationAsync(
            int idInstallation,
            int idUser,
            int recordVersion,
            IContactInformationItem oldValue,
            IContactInformationItem newValue);

        /// <summary>
        /// The user id comes first here, before idInstallation, which is the reverse of
        /// GetUserByID.
        /// </summary>
        Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion);

        void ClearData();
    }
}
