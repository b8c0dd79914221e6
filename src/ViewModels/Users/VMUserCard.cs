using System;
using System.Collections.Generic;
using Commands.CmdParameters.AdminTool;
using Commands.CmdParameters.Fields;
using Commands.CmdParameters.UserList;
using Commands.UserList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using Interfaces.Services.Users;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.Users;
using TransceiverUtils;
using Types.General;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// The card of the user selected in the user list: the phone codes its fields offer and the
    /// installation rights that decide what the user may be given. A new user is created with the
    /// default rights of its type; a user that exists is edited in a copy, saved field by field,
    /// and each of its rights is set by its own command under the record version the server last
    /// handed back.
    /// </summary>
    public class VMUserCard : VMCardInList<IUser>
    {
        private readonly IClassFactory _classFactory;
        private readonly IInternationalPhoneCodesService _phoneCodesService;
        private IUserRightItems _userRights;

        public VMUserCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService, IInstallationRightsService installationRights)
            : base(classFactory, nameof(User))
        {
            _classFactory = classFactory;
            _phoneCodesService = phoneCodesService;
            InstallationRights = installationRights;
            CmdCreateUser = classFactory.Commands.ResolveCommand<CmdCreateUser>();
            CmdUpdateUserAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateUserAndCloseCard>();
            CmdDeleteUser = classFactory.Commands.ResolveCommand<CmdDeleteUser>();
            LoadOn<ShowSimpleUserCardInListMessage>(Load);
            LoadOn<RefreshUserRightsMessage>(OnUserRightsSet);
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public IInstallationRightsService InstallationRights { get; }

        public IUser User => Element;

        public UIBehaviour Mode { get; private set; }

        /// <summary>
        /// Only a new user's card creates one.
        /// </summary>
        public bool IsNew => Mode == UIBehaviour.Add;

        public IUserRightItems UserRights
        {
            get => _userRights;
            private set
            {
                _userRights = value;
                CmdParamsCreateUser.UserRights = value;
                CmdParamsUpdateUser.UserRights = value;
                Changed(nameof(UserRights));
            }
        }

        public CmdCreateUser CmdCreateUser { get; }

        public CmdParamsCreateUserAdminTool CmdParamsCreateUser { get; } = new CmdParamsCreateUserAdminTool();

        public CmdUpdateUserAndCloseCard CmdUpdateUserAndCloseCard { get; }

        public CmdParamsUpdateUser CmdParamsUpdateUser { get; } = new CmdParamsUpdateUser();

        public CmdDeleteUser CmdDeleteUser { get; }

        public CmdParamsDeleteUser CmdParamsDeleteUser { get; } = new CmdParamsDeleteUser();

        private IUsersService UsersService => _classFactory.Managers.ServiceManager().GetService<IUsersService>();

        private IUser Load(ShowSimpleUserCardInListMessage message)
        {
            Mode = message.Mode;
            Changed(nameof(Mode));
            Changed(nameof(IsNew));
            IUser user = message.User == null || message.Mode == UIBehaviour.Add ? message.User : message.User.Clone();
            CmdParamsCreateUser.User = user;
            CmdParamsCreateUser.UserType = user?.UserType ?? default(Types.Entities.Users.UserType);
            CmdParamsCreateUser.IDInstallation = user?.Ref_IDInstallation ?? 0;
            CmdParamsUpdateUser.User = user;
            CmdParamsUpdateUser.UserSource = message.User;
            CmdParamsUpdateUser.Mode = message.Mode;
            CmdParamsDeleteUser.User = message.User;
            UserRights = null;
            if (user != null)
            {
                LoadUserRights(user);
            }

            return user;
        }

        /// <summary>
        /// Rights set on this card's user: the next change goes under the version handed back, and
        /// the rights are read again as the server now holds them.
        /// </summary>
        private IUser OnUserRightsSet(RefreshUserRightsMessage message)
        {
            if (User != null && User.ID == message.IDUser && User.Ref_IDInstallation == message.IDInstallation)
            {
                User.RecordVersion = message.RecordVersion;
                LoadUserRights(User);
            }

            return User;
        }

        private async void LoadUserRights(IUser user)
        {
            try
            {
                IUserRightItems rights = Mode == UIBehaviour.Add
                    ? UserRightsParser.GetDefaultUserRights(user.Ref_IDInstallation, user.ID, user.UserType, user.RecordVersion)
                    : await UsersService.GetUserRightsAsync(user.Ref_IDInstallation, user.ID, user.UserType);
                foreach (IUserRightItem root in rights.Items)
                {
                    root.SetTreeViewItemInitialState();
                }

                if (Mode != UIBehaviour.Add)
                {
                    foreach (IUserRightItem right in rights.GetList())
                    {
                        right.CmdSetUserRight = _classFactory.Commands.ResolveCommand<CmdSetUserRight>();
                        right.CmdParamSetUserRight = new CmdParamsUpdateEntityField
                        {
                            ID = user.Ref_IDInstallation + ";" + user.ID,
                            IDField = right.IDUserRight,
                            UserRightItemGroup = right,
                            RecordVersion = user.RecordVersion,
                            OldValue = right.IsChecked,
                            NewValue = !right.IsChecked
                        };
                    }
                }

                UserRights = rights;
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }
    }
}
