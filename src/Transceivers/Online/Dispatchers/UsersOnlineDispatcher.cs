using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Misc;
using Interfaces.Replies;
using Interfaces.Services.Users;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.Users;
using OnlineSOs.Messages.Users;
using OnlineSOUtils.Conversions;
using TransceiverUtils;
using Transceivers.Online.GetSetValueFieldEncodersDecoders;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Entities.Users;
using Types.General;
using UIModel.EntityRanges;
using UIModel.Replies;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// User calls on the business users service; the administrator users service creates admin
    /// users and lists the usernames of an installation.
    /// </summary>
    public class UsersOnlineDispatcher : OnlineDispatcherBase<IUsersServiceContract>, IUsersTransceiverDispatcher
    {
        private IAdministratorUsersServiceContract _administratorClient;

        public UsersOnlineDispatcher(IClassFactory classFactory) : this(classFactory, null, null)
        {
        }

        /// <param name="client">The services to call; null builds them from the endpoint manager on first use.</param>
        public UsersOnlineDispatcher(IClassFactory classFactory, IUsersServiceContract client, IAdministratorUsersServiceContract administratorClient)
            : base(classFactory, client, f => f.CreateUsersService())
        {
            _administratorClient = administratorClient;
        }

        private IAdministratorUsersServiceContract AdministratorClient
        {
            get { return _administratorClient ?? (_administratorClient = new ServiceClientFactory(ClassFactory.Managers.ServiceContractEndpointManager()).CreateAdministratorUsersService()); }
        }

        private static IUser ToUser(UserSO userSO)
        {
            return userSO == null ? null : UsersSOConversions.UserSOToUser(userSO);
        }

        public IUser GetUserByUsername(string username)
        {
            return Runner.RunWithTokenRefresh(() => ToUser(Client.GetUserByUsername(new UsernameServerMessage { AccessToken = GetAccessToken(), Username = username })),
                null, JobType.DispatcherGetUserByUsername);
        }

        public int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, object oldValue, object newValue)
        {
            return Runner.RunWithTokenRefresh(() => Client.SetUserField(new SetUserFieldServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = recordVersion,
                IDField = idField,
                OldValue = ClientUsersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, oldValue),
                NewValue = ClientUsersGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue)
            }), 0, JobType.DispatcherSetUserField);
        }

        /// <summary>
        /// Each right goes with its new value encoded as a boolean field value.
        /// </summary>
        public Task<int> SetUserRightsAsync(int idInstallation, int idUser, int recordVersion, List<IUserRightToUpdate> userRightsToUpdate)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetUserRights(new SetUserRightsServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = recordVersion,
                UserRightsToUpdate = userRightsToUpdate.ConvertAll(r => new UserRightSOToUpdate
                {
                    IDRight = r.IDUserRight,
                    NewValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(r.NewValue)
                })
            }), 0, JobType.DispatcherSetUserRightsAsync));
        }

        /// <summary>
        /// The raw rights the server keeps are laid over the default rights of the user type.
        /// </summary>
        public Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var rightsSO = Client.GetUserRights(new GetUserRightsServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDUser = idUser });
                if (rightsSO == null)
                    return null;
                IUserRightItems rights = null;
                UserRightsParser.RawToData(rightsSO.UserRigths, rightsSO.IDInstallation, rightsSO.IDUser, userType, rightsSO.RecordVersion, ref rights);
                return rights;
            }, null, JobType.DispatcherGetUserRightsAsync));
        }

        public IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo)
        {
            return Runner.RunWithTokenRefresh(() =>
            {
                var reply = Client.GetUsersRangeByInstallation(new GetUsersRangeByInstallationServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDInstallation = idInstallation,
                    RangeFrom = rangeFrom,
                    RangeTo = rangeTo
                });
                var range = new UsersRangeInformation(reply.RangeFrom, reply.RangeTo, reply.TotalUsers);
                if (reply.Users != null)
                    range.Users.AddRange(reply.Users.ConvertAll(ToUser));
                return range;
            }, null, JobType.DispatcherGetUsersRangeByInstallation);
        }

        public Task<int> SetUserImageAsync(int idInstallation, int idUser, int RecordVersion, object oldImage, object newImage)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.SetUserImage(new SetUserImageServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = RecordVersion,
                OldImage = (byte[])oldImage,
                NewImage = (byte[])newImage
            }), 0, JobType.DispatcherSetUserImageAsync));
        }

        public IUser GetUserByID(int idInstallation, int idUser)
        {
            return Runner.RunWithTokenRefresh(() => ToUser(Client.GetUserByID(new GetUserByIDServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser
            })), null, JobType.DispatcherGetUserByID);
        }

        /// <summary>
        /// The record versions go as the key's, then the user's.
        /// </summary>
        public Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IIssueKeyToUserReplyInformation>(() =>
            {
                var reply = Client.IssueKeyToUser(new IssueKeyToUserServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDKey = Key.ID,
                    IDInstallation = user.Ref_IDInstallation,
                    IDUser = user.ID,
                    RecordVersions = new List<int> { Key.RecordVersion, user.RecordVersion }
                });
                return new IssueKeyToUserReplyInformation { User = ToUser(reply.User), Key = reply.Key == null ? null : AAKeySOConversions.AAKeySOToAAKey(reply.Key) };
            }, null, JobType.DispatcherIssueKeyToUserAsync));
        }

        public Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<IRetrieveKeyFromUserReplyInformation>(() =>
            {
                var reply = Client.RetrieveKeyFromUser(new RetrieveKeyFromUserServerMessage
                {
                    AccessToken = GetAccessToken(),
                    IDKey = Key.ID,
                    IDInstallation = user.Ref_IDInstallation,
                    IDUser = user.ID,
                    RecordVersions = new List<int> { Key.RecordVersion, user.RecordVersion }
                });
                return new RetrieveKeyFromUserReplyInformation { User = ToUser(reply.User), Key = reply.Key == null ? null : AAKeySOConversions.AAKeySOToAAKey(reply.Key) };
            }, null, JobType.DispatcherRetrieveKeyFromUserAsync));
        }

        public Task<ICreateNewUserReplyInformation> CreateNewUserAsync(IUser newUser, IUserRightItems userRights)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<ICreateNewUserReplyInformation>(() =>
            {
                var reply = Client.CreateNewUser(new CreateNewUserServerMessage
                {
                    AccessToken = GetAccessToken(),
                    NEWUser = UsersSOConversions.UserToUserSO(newUser),
                    UserRights = userRights == null ? null : UserRightsParser.DataToRaw(userRights)
                });
                return new CreateNewUserReplyInformation { User = ToUser(reply.User) };
            }, null, JobType.DispatcherCreateNewUserAsync));
        }

        public Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(IUser newUser)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh<ICreateNewUserReplyInformation>(() =>
                new CreateNewUserReplyInformation
                {
                    User = ToUser(AdministratorClient.CreateNewUserAdministrator(new CreateNewUserAdministratorServerMessage
                    {
                        AccessToken = GetAccessToken(),
                        NEWUser = UsersSOConversions.UserToUserSO(newUser)
                    }))
                }, null, JobType.DispatcherCreateNewAdminUserAsync));
        }

        public Task<int> AddUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem value)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.AddUserContactInformation(new AddUserContactInformationServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = RecordVersion,
                NewContactInformationItemSO = UserContactInformationSOConversions.ContactInformationItemToContactInformationItemSO(value)
            }), 0, JobType.DispatcherAddUserContactInformationAsync));
        }

        public Task<int> DeleteUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem value)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.DeleteUserContactInformation(new DeleteUserContactInformationServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = RecordVersion,
                DeleteContactInformationItemSO = UserContactInformationSOConversions.ContactInformationItemToContactInformationItemSO(value)
            }), 0, JobType.DispatcherDeleteUserContactInformationAsync));
        }

        public Task<int> UpdateUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem oldValue, IContactInformationItem newValue)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() => Client.UpdateUserContactInformation(new UpdateUserContactInformationServerMessage
            {
                AccessToken = GetAccessToken(),
                IDInstallation = idInstallation,
                IDUser = idUser,
                RecordVersion = RecordVersion,
                OldContactInformationItemSO = UserContactInformationSOConversions.ContactInformationItemToContactInformationItemSO(oldValue),
                NewContactInformationItemSO = UserContactInformationSOConversions.ContactInformationItemToContactInformationItemSO(newValue)
            }), 0, JobType.DispatcherUpdateUserContactInformationAsync));
        }

        public Task SetUserByIDAsync(IUser user)
        {
            throw new NotSupportedException("No service operation saves a whole user (SetUserByID).");
        }

        public Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                Client.DeleteUserByID(new DeleteUserByIDServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation, IDUser = ID, RecordVersion = recordVersion });
                return true;
            }, false, JobType.DispatcherDeleteUserByIDAsync));
        }

        public Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode)
        {
            throw new NotSupportedException("No service operation lists the users of a company code (GetUsersByAACompanyCode).");
        }

        public Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation)
        {
            return Task.Run(() => Runner.RunWithTokenRefresh(() =>
            {
                var reply = AdministratorClient.GetUsernamesByInstallation(new GetUsernamesByInstallationServerMessage { AccessToken = GetAccessToken(), IDInstallation = idInstallation });
                return reply?.Usernames?.ConvertAll<IUsernameInformation>(u => new UsernameInformation { IDInstallation = u.IDInstallation, ID = u.ID, Username = u.Username })
                    ?? new List<IUsernameInformation>();
            }, null, JobType.DispatcherGetUsernamesByInstallationAsync));
        }
    }
}
