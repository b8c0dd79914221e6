/*
 * Reads backup information pages for the company code of the signed-in user's installation and the
 * value given to the constructor, and can queue a placeholder row. Both services are resolved
 * lazily and cached. On a failed read, the controller resets its state once and closes the backup
 * restore view.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Windows.Threading;

    using DataModel.Backups;

    using Interfaces.ClassFactory;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Systems;
    using Interfaces.Services;
    using Interfaces.Services.ApplicationContext;

    using MessagesManager.Messages.Dialogs;

    using Types.Views;

    /// <summary>
    /// Load-on-demand list of backup information for one CYMENEX value, read page by page from the
    /// backups service.
    /// </summary>
    public class LoadOnDemandControllerBackupInformationList : LoadOnDemandController<IBackupInformation>
    {
        /// <summary>
        /// Fixed at construction and passed with every range request, alongside the company code.
        /// </summary>
        private string _CYMENEX;

        private IBackupsService _BackupsService;

        private IApplicationContextService _ApplicationContextService;

        public LoadOnDemandControllerBackupInformationList(IClassFactory classfactory, string cymenex)
            : base(classfactory, null, false)
        {
            this._CYMENEX = cymenex;
        }

        private string CYMENEX
        {
            get
            {
                return this._CYMENEX;
            }
        }

        /// <summary>
        /// Resolved from the service manager on first access and reused afterwards.
        /// </summary>
        private IBackupsService BackupsService
        {
            get
            {
                if (this._BackupsService == null)
                {
                    this._BackupsService = this.ClassFactory.Managers.ServiceManager().GetService<IBackupsService>();
                }

                return this._BackupsService;
            }
        }

        /// <summary>
        /// Resolved lazily like BackupsService; LoadData reads the authenticated user's
        /// installation through it on each call.
        /// </summary>
        private IApplicationContextService ApplicationContextService
        {
            get
            {
                if (this._ApplicationContextService == null)
                {
                    this._ApplicationContextService = this.ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
                }

                return this._ApplicationContextService;
            }
        }

        public override ILoadOnDemandDataReadInformation<IBackupInformation> LoadData(int fromRange, int toRange)
        {
            try
            {
                // The company code is read from the current authenticated user on every call, so
                // each page follows whoever is signed in when it is read.
                IBackupInformationsRangeInformation rangeinfo = this.BackupsService.GetBackupsInformationRangeByCYMENEX(this.ApplicationContextService.User.AuthenticatedUser.Installation.AACompanyCode, this.CYMENEX, fromRange, toRange);

                LoadOnDemandDataReadInformation<IBackupInformation> readinfo = new LoadOnDemandDataReadInformation<IBackupInformation>();
                readinfo.TotalRecords = rangeinfo.TotalBackups;
                readinfo.Data = rangeinfo.Backups;

                return readinfo;
            }
            catch (Exception)
            {
                // Only the first failure shows the error and sends a CloseViewMessage for the
                // BackupRestore view. Later failures return null without further messages while
                // Error stays set.
                if (!this.Error)
                {
                    this.Error = true;

                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;

                    this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingBackupInformationList);
                    this.ClassFactory.Managers.MessageManager().Send<CloseViewMessage>(new CloseViewMessage(ViewType.BackupRestore));
                }
            }

            return null;
        }

        /// <summary>
        /// Sets SettingUXList and queues the add of an empty BackupInformation to VisibleItems at
        /// Background priority on the calling thread's dispatcher. The row therefore appears after
        /// that dispatcher's pending higher-priority work.
        /// </summary>
        public void SetupBackupList()
        {
            this.SettingUXList = true;

            IBackupInformation item = new BackupInformation();

            Action act = new Action(
                             () =>
                                 {
                                     this.VisibleItems.Add(item);
                                 });

            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, act);
        }
    }
}
