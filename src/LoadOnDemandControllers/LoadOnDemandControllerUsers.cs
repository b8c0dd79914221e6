/*
 * Pages the users of one installation into a load-on-demand list and keeps that list's entries
 * searchable and replaceable. The base controller calls LoadData with a range, which asks the
 * users service for that slice of the installation in IDInstallation and passes the returned list
 * through. SettupUserList seeds the visible list with one blank user through the dispatcher. The
 * find and update helpers match users on both ID and Ref_IDInstallation across VisibleItems and
 * BufferItems.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Windows.Threading;
    using DataModel.Installation;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Installation;
    using Interfaces.Services;
    using OnlineSOs.Misc;
    using Strings;
    using Types.Views;
    using global::UIModel.EntityRanges;

    public class LoadOnDemandControllerUsers : LoadOnDemandController<IUser>
    {
        private IUsersService _UsersService;
        private Interfaces.Services.ApplicationContext.IApplicationContextService _ApplicationContextService;
        /// <summary>
        /// Installation whose users LoadData fetches; set it before the first load.
        /// </summary>
        private int _IDInstallation;

        public LoadOnDemandControllerUsers(Interfaces.ClassFactory.IClassFactory classfactory) : base(classfactory) { }

        private IUsersService UsersService
        {
            get
            {
                if (_UsersService == null)
                {
                    _UsersService = ClassFactory.Managers.ServiceManager().GetService<IUsersService>();
                }

                return _UsersService;
            }
        }

        private Interfaces.Services.ApplicationContext.IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_ApplicationContextService == null)
                {
                    _ApplicationContextService = ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>();
                }

                return _ApplicationContextService;
            }
        }

        /// <summary>
        /// Reads the token from the current session on each access rather than caching it.
        /// </summary>
        private ProtectedString AccessToken
        {
            get
            {
                return ApplicationContextService.Session.AccessToken;
            }
        }

        public int IDInstallation
        {
            get
            {
                return this._IDInstallation;
            }

            set
            {
                this._IDInstallation = value;
            }
        }

        /// <summary>
        /// Returns one page of users with the service's overall total in TotalRecords, or null when
        /// the service call throws.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<IUser> LoadData(int fromRange, int toRange)
        {
            try
            {
                IUsersRangeInformation usersRangeInformation = UsersService.GetUsersRangeByInstallation(IDInstallation, fromRange, toRange);

                LoadOnDemandDataReadInformation<IUser> returnValue = new LoadOnDemandDataReadInformation<IUser>();
                returnValue.TotalRecords = usersRangeInformation.TotalUsers;
                // The service's user list is assigned directly as the page data, with no per-item
                // wrapping.
                returnValue.Data = usersRangeInformation.Users;
                return returnValue; 
            }
            catch (Exception)
            {
                // Only the first failure resets the loading flags, shows the users error dialog
                // and sends the error frame and list-error messages. While Error stays true, later
                // failures just return null.
                if (!this.Error)
                {
                    this.Error = true;
                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingUsersList);
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(FrameType.ERROR_FRAME));
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.LoadOnDemand.ErrorLoadingUsersListMessage());
                }
            }

            return null;
        }

        /// <summary>
        /// SettingUXList is set at once, but the blank user is added later. BeginInvoke queues the
        /// add on the calling thread's dispatcher at Background priority, so it runs only after
        /// that thread's higher-priority work and only if the thread runs a dispatcher loop.
        /// </summary>
        public void SettupUserList()
        {
            this.SettingUXList = true;
            IUser emptyUser = new User();

            Action showUserListItemAction = () =>
            {
                this.VisibleItems.Add(emptyUser);
            };
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, showUserListItemAction);
        }

        /// <summary>
        /// Replaces the first matching user in VisibleItems and, independently, the first in
        /// BufferItems; a user held by neither leaves both unchanged.
        /// </summary>
        public void UpdateRecord(IUser user)
        {
            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                IUser iterator = this.VisibleItems[i];

                if (iterator != null && user.Ref_IDInstallation == iterator.Ref_IDInstallation && iterator.ID == user.ID)
                {
                    this.VisibleItems[i] = user;
                    break;
                }
            }

            // The visible loop only breaks, so the buffer is still searched and updated after a
            // visible match.
            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                IUser iterator = this.BufferItems[i];

                if (iterator != null && user.Ref_IDInstallation == iterator.Ref_IDInstallation && iterator.ID == user.ID)
                {
                    this.BufferItems[i] = user;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the user's index in VisibleItems, or -1 if it is absent from BufferItems or not
        /// visible. A buffer match on ID and Ref_IDInstallation triggers RePositionLastSelected
        /// before the visible list is scanned.
        /// </summary>
        public int FindItem(IUser selectedItem)
        {
            int p = this.Position;

            if (this.BufferItems == null)
            {
                return -1;
            }
            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                if (this.BufferItems[i] != null && this.BufferItems[i].ID == selectedItem.ID && this.BufferItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    this.RePositionLastSelected();

                    for (int j = 0; j < this.VisibleItems.Count; j++)
                    {
                        if( this.VisibleItems[j] != null && this.VisibleItems[j].ID == selectedItem.ID && this.VisibleItems[j].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                        {
                            return j;
                        }
                    }

                    return -1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the instance stored in the list that matches on ID and Ref_IDInstallation,
        /// checking VisibleItems before BufferItems, or null when neither holds it.
        /// </summary>
        public IUser FindUserItem(IUser selectedItem)
        {
            int p = this.Position;

            if (this.VisibleItems == null)
            {
                return null;
            }
            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null && this.VisibleItems[i].ID == selectedItem.ID && this.VisibleItems[i].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    return this.VisibleItems[i];
                }
            }

            for (int j = 0; j < this.BufferItems.Count; j++)
            {
                if (this.BufferItems[j] != null && this.BufferItems[j].ID == selectedItem.ID && this.BufferItems[j].Ref_IDInstallation == selectedItem.Ref_IDInstallation)
                {
                    return this.BufferItems[j];
                }
            }

            return null;
        }
    }
}
