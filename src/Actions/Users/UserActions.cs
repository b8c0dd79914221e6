using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Users;
using DataModel.Misc;
using Messages.Users;
using MessagesManager.Messages.LanguageSelector;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.Users;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.UserList;
using Types.Entities.Users;
using Types.Services.Users.UserRights;
using Types.General;
using Types.Views;

namespace Actions.Users
{
    /// <summary>
    /// The users of the installation: their cards, fields, rights and the keys issued to them.
    /// Field edits go to the server, which answers with the new record version; a refused edit
    /// puts the old value back in the card, and one that met another user's edit asks which to
    /// keep.
    /// </summary>
    public class UserActions : ActionBase, IUserActions
    {
        private readonly IClassFactory _classFactory;

        public UserActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private IUsersService UsersService => _classFactory.Managers.ServiceManager().GetService<IUsersService>();

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        private IParameterManager ParameterManager => _classFactory.Managers.ParameterManager();

        private IUser AuthenticatedUser => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User.AuthenticatedUser;

        public void ShowUserCard(IUser user, UIBehaviour behaviour, FrameType frameType)
        {
            ParameterManager.AddParameter(new ShowUserCardParameter(user, behaviour, frameType));
            MessageManager.Send(new ShowSimpleUserCardInListMessage(user, behaviour));
        }

        public void ShowAuthenticatedUserCard()
        {
            ParameterManager.AddParameter(new ShowUserCardParameter(AuthenticatedUser, UIBehaviour.View));
            MessageManager.Send(new OpenViewMessage(ViewType.UserInformation));
        }

        public void ShowAdminUserCard(IUser user, UIBehaviour mode)
        {
            ParameterManager.AddParameter(new ShowUserCardParameter(user, mode));
            MessageManager.Send(new OpenViewMessage(ViewType.EditAdminUserCard));
        }

        public void ShowNewAdminUserCard(IUser user, UIBehaviour mode, UserType userType, int IDInstallation)
        {
            ParameterManager.AddParameter(new ShowUserCardParameter(user, mode, userType));
            ParameterManager.AddParameter(new ChangeInstallationUserCardParameter(IDInstallation));
            MessageManager.Send(new OpenViewMessage(ViewType.NewAdminUserCard));
        }

        public void ShowIssuableKeyList(IUser user)
        {
            ParameterManager.AddParameter(new ShowUserIssuableKeyListParameter(user));
            MessageManager.Send(new OpenViewMessage(ViewType.IssuableKeys));
        }

        public async Task CreateUser(IUser user, IUserRightItems userRights, string mainEmail)
        {
            var reply = await UsersService.CreateNewUserAsync(user, userRights);
            MessageManager.Send(new UserCreatedMessage(reply.User));
        }

        public async Task CreateAdminUser(IUser user, IUserRightItems userRights, string mainEmail)
        {
            var reply = await UsersService.CreateNewAdminUserAsync(user);
            MessageManager.Send(new UserCreatedMessage(reply.User));
        }

        /// <summary>
        /// The policy throws on a name it refuses.
        /// </summary>
        public bool ValidateUsername(string username)
        {
            try
            {
                _classFactory.Services.Users.GenerateUsernameValidationPolicy().ValidateUsername(username);
            }
            catch (Exception)
            {
                return false;
            }

            MessageManager.Send(new UsernameValidatedMessage(username));
            return true;
        }

        /// <summary>
        /// The card edits a copy, which is written back to the source once the server took it. No
        /// operation saves a whole user: each field that changed is set by itself, then the rights
        /// that changed, each under the record version the server handed back before.
        /// </summary>
        public async Task UpdateUser(IUser user, IUserRightItems userRights, IUser userSource)
        {
            for (int idField = (int)UserField.Title; idField <= (int)UserField.UserIsActive; idField++)
            {
                object oldValue = Utils.HandlerConflicts.GetNewFieldValue(idField, userSource);
                object newValue = Utils.HandlerConflicts.GetNewFieldValue(idField, user);
                if (!Equals(oldValue, newValue))
                {
                    SetUserField(user, user.Ref_IDInstallation, user.ID, idField, oldValue, newValue);
                }
            }

            List<IUserRightToUpdate> rightsChanged = (userRights?.GetList() ?? new List<IUserRightItem>())
                .Where(right => right.Mode == UserRightItemMode.InstantiatedRightItem && right.IsChecked != right.WasCheckedPrev)
                .Select(right => (IUserRightToUpdate)new UserRightToUpdate(right.IDUserRight, right.IsChecked)).ToList();
            if (rightsChanged.Count > 0)
            {
                user.RecordVersion = await UsersService.SetUserRightsAsync(user.Ref_IDInstallation, user.ID, user.RecordVersion, rightsChanged);
            }

            user.CopyTo(userSource);
            MessageManager.Send(new UserUpdatedMessage(userSource));
            MessageManager.Send(new CloseViewMessage(ViewType.UserCard));
        }

        /// <summary>
        /// The key goes to the user whose issuable key list is open.
        /// </summary>
        public async Task IssueKeyToUserAsync(IAAKey aaKey)
        {
            IUser user = ParameterManager.GetParameter<ShowUserIssuableKeyListParameter>().User;
            await UsersService.IssueKeyToUserAsync(aaKey, user);
            MessageManager.Send(new UserUpdatedMessage(user));
            MessageManager.Send(new CloseViewMessage(ViewType.IssuableKeys));
        }

        public async Task RetrieveKeyFromUserAsync(IAAKey aaKey, IUser user)
        {
            await UsersService.RetrieveKeyFromUserAsync(aaKey, user);
            MessageManager.Send(new UserUpdatedMessage(user));
        }

        public async Task DeleteUser(IUser user)
        {
            await UsersService.DeleteUserByIDAsync(user.ID, user.Ref_IDInstallation, user.RecordVersion);
            MessageManager.Send(new UserDeletedMessage(user));
        }

        public void SetUserField(IUser user, int idInstallation, int idUser, int idField, object oldValue, object newValue)
        {
            try
            {
                user.RecordVersion = UsersService.SetUserField(idInstallation, idUser, user.RecordVersion, idField, oldValue, newValue);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                Utils.HandlerConflicts.HandleUsersEditConflict(UsersService.GetUserByID(idInstallation, idUser), user, idInstallation, idUser, idField, newValue);
                return;
            }
            catch
            {
                MessageManager.Send(new UserFieldCancelUpdateMessage(idField, oldValue, user));
                throw;
            }

            MessageManager.Send(new UserUpdatedMessage(user));
        }

        public async Task SetUserImageAsync(IUser user, int idInstallation, int idUser, int recordVersion, object oldImage, object newImage)
        {
            user.RecordVersion = await UsersService.SetUserImageAsync(idInstallation, idUser, recordVersion, oldImage, newImage);
            MessageManager.Send(new UserUpdatedMessage(user));
        }

        /// <summary>
        /// The record version the server hands back goes with the refresh, so the next change is
        /// sent under it.
        /// </summary>
        public async Task SetUserRightAsync(int idInstallation, int idUser, UserType userType, int recordVersion, List<IUserRightToUpdate> userRightsChanged)
        {
            int newRecordVersion = await UsersService.SetUserRightsAsync(idInstallation, idUser, recordVersion, userRightsChanged);
            MessageManager.Send(new RefreshUserRightsMessage(idInstallation, idUser, newRecordVersion));
        }

        public async Task UpdateUserContactInformationAsync(IUser user, IContactInformationItem oldValue, IContactInformationItem newValue)
        {
            user.RecordVersion = await UsersService.UpdateUserContactInformationAsync(user.Ref_IDInstallation, user.ID, user.RecordVersion, oldValue, newValue);
        }

        public async Task AddUserContactInformationAsync(IUser user, IContactInformationItem value)
        {
            user.RecordVersion = await UsersService.AddUserContactInformationAsync(user.Ref_IDInstallation, user.ID, user.RecordVersion, value);
        }

        public async Task DeleteUserContactInformationAsync(IUser user, IContactInformationItem value)
        {
            user.RecordVersion = await UsersService.DeleteUserContactInformationAsync(user.Ref_IDInstallation, user.ID, user.RecordVersion, value);
        }

        /// <summary>
        /// The language is a field of the user; when the user is the one signed in, the program
        /// takes the new language too.
        /// </summary>
        public void ChangeUserLanguage(object newLanguage, IUser user, int idField)
        {
            string language = newLanguage as string ?? newLanguage.ToString();
            SetUserField(user, user.Ref_IDInstallation, user.ID, idField, user.Language, language);
            user.Language = language;

            if (AuthenticatedUser?.ID == user.ID)
            {
                MessageManager.Send(new DefaultLanguageForCurrentUserHasChangedMessage(language));
            }
        }
    }
}
