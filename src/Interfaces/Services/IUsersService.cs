/*
 * Declares user operations within an installation: lookup by name or ID, updates to fields,
 * rights, images and contact details, issuing and retrieving keys, creation, deletion, EULA
 * tracking and master-administrator checks. Most updates take the installation ID, the user ID and
 * the caller's record version and return an int. Several calls come in both async and sync forms.
 */
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Misc;
using Interfaces.Replies;
using Interfaces.Services.Users;
using OnlineSOs.Misc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Types.General;
using Types.Programming;
using Types.Entities.Users;

namespace Interfaces.Services
{
    public interface IUsersService
    {
        #region GetUsers

        Task<IUser> GetUserByUsernameAsync(string username);
        IUser GetUserByUsername(string username);

        #endregion

        #region UpdateUser

        /// <summary>
        /// The only synchronous update here; like SetUserImageAsync, it passes the old value and
        /// the new value alongside the record version.
        /// </summary>
        int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, Object oldValue, Object newValue);

        Task<int> SetUserRightsAsync(int idInstallation, int idUser, int recordVersion, List<IUserRightToUpdate> userRightsToUpdate);

        IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo);

        Task<int> SetUserImageAsync(int idInstallation, int idUser, int recordVersion, Object oldImage, Object newImage);

        Task<IUser> GetUserByIDAsync(int idInstallation, int idUser);
        IUser GetUserByID(int idInstallation, int idUser);
        /// <summary>
        /// Unlike the other lookups, this one also takes the user type.
        /// </summary>
        Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType);

        #endregion

        #region User Key Management

        /// <summary>
        /// Issuing and retrieving keys take the key and user objects rather than IDs, and return
        /// reply objects.
        /// </summary>
        Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user);

        Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user);

        #endregion User Key Management

        #region NewUser

        /// <summary>
        /// Creates a user together with its rights in one call, whereas the admin variant takes
        /// only the user.
        /// </summary>
        Task<ICreateNewUserReplyInformation> CreateNewUserAsync(IUser user, IUserRightItems userRights);

        Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(IUser newUser);

        #endregion

        #region Contact information storage

        Task<int> AddUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value);

        Task<int> DeleteUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem value);

        /// <summary>
        /// Passes both the old and the new contact item, along with the record version.
        /// </summary>
        Task<int> UpdateUserContactInformationAsync(int idInstallation, int idUser, int recordVersion, IContactInformationItem oldValue, IContactInformationItem newValue);

        #endregion Contact information storage

        Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation);

        /// <summary>
        /// Returns an IEULAManagementItem, as GetEULAFilesAsync does, while SetUserHasReadEULAAsync
        /// returns no value.
        /// </summary>
        Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser);

        Task SetUserHasReadEULAAsync(int idInstallation, int idUser);

        Task<IEULAManagementItem> GetEULAFilesAsync();

        Task SetUserByIDAsync(IUser user);

        /// <summary>
        /// Takes the user ID first and the installation ID second, the reverse of the other methods
        /// here.
        /// </summary>
        Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion);

        /// <summary>
        /// Passwords are passed as ProtectedString, while usernames are plain strings.
        /// </summary>
        Task<Boolean> IsHardcodedMasterAdministratorUsernameAsync(String username);

        Task<Boolean> IsHardcodedMasterAdministratorPasswordAsync(ProtectedString password);

        Boolean IsHardcodedMasterAdministratorUsername(String username);

        Boolean IsHardcodedMasterAdministratorPassword(ProtectedString password);

        /// <summary>
        /// Looks users up by company code rather than by installation, and returns an observable
        /// collection.
        /// </summary>
        Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode);
    }
}
