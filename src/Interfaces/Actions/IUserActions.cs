/*
 * Declares user management actions: showing user and admin user cards; creating, updating and
 * deleting users; issuing and retrieving keys; and editing a user's fields, image, rights, contact
 * information and language. Create and update pass the user together with its rights, and the
 * create calls also take the main email. Field and image edits follow the shared old-value and
 * new-value shape.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ContactInformation;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using Interfaces.Services.Users;
using Interfaces.Misc;
// ReSharper disable UnusedParameter.Global

namespace Interfaces.Actions
{
    public interface IUserActions
    {
        void ShowUserCard(IUser user, UIBehaviour behaviour, FrameType frameType);
        void ShowAuthenticatedUserCard();
        Task CreateUser(IUser user, IUserRightItems userRights, string mainEmail);
        bool ValidateUsername(string username);
        /// <summary>
        /// Takes both the edited user and a separate userSource user.
        /// </summary>
        Task UpdateUser(IUser user, IUserRightItems userRights, IUser userSource);
        Task IssueKeyToUserAsync(IAAKey aaKey);
        Task RetrieveKeyFromUserAsync(IAAKey aaKey, IUser user);
        Task DeleteUser(IUser user);
        void ShowIssuableKeyList(IUser user);
        Task CreateAdminUser(IUser user, IUserRightItems userRights, string mainEmail);
        void ShowAdminUserCard(IUser user, UIBehaviour mode);
        void ShowNewAdminUserCard(IUser user, UIBehaviour mode, UserType userType, int IDInstallation);
        /// <summary>
        /// Returns void, unlike SetUserImageAsync, so this field edit cannot be awaited.
        /// </summary>
        void SetUserField(IUser user, int idInstallation, int idUser, int idField, object oldValue, object newValue);
        Task SetUserImageAsync(IUser user, int idInstallation, int idUser, int recordVersion, object oldImage, object newImage);
        /// <summary>
        /// Rights go in as a list of changed items with a record version and the user type, not as
        /// the whole set of rights.
        /// </summary>
        Task SetUserRightAsync(int idInstallation, int idUser, UserType userType, int recordVersion, List<IUserRightToUpdate> userRightsChanged);
        Task UpdateUserContactInformationAsync(IUser user, IContactInformationItem oldValue, IContactInformationItem newValue);
        Task AddUserContactInformationAsync(IUser user, IContactInformationItem value);
        Task DeleteUserContactInformationAsync(IUser user, IContactInformationItem value);
        void ChangeUserLanguage(object newLanguage, IUser user, int idField);
    }
}
