/*
 * Pages the systems of one installation into a load-on-demand list and turns each into a transfer
 * list item that carries its own mark-to-transfer command. The base controller calls LoadData with
 * a range, and SetExtraData gives each fetched system a fresh command parameter. One command
 * instance, resolved at construction, is shared by every item. Installation must be set before
 * loading, and MarkToTransfer is read when each item is built. The find and update helpers match
 * items on both ID and Ref_IDInstallation across VisibleItems and BufferItems.
 */
namespace LoadOnDemandControllers
{
    using System;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Installation;
    using Interfaces.Entities.Systems;
    using Interfaces.Managers;
    using Interfaces.Services;
    using Interfaces.UI.Systems;
    using global::UIModel.EntityRanges;
    using global::UIModel.Systems;

    public class LoadOnDemandControllerSystemsToTransfer : LoadOnDemandController<ISystemToTransferListItem>
    {
        private ISystemsService _SystemsService;
        private Interfaces.Services.ApplicationContext.IApplicationContextService _ApplicationContextService;
        /// <summary>
        /// Resolved once in SetupCommands and assigned by SetExtraData to every item it builds, so
        /// all items share this one instance.
        /// </summary>
        private Interfaces.Commands.ICommandBase _CmdMarkToTransfer;

        /// <summary>
        /// Copied into each item's command parameters at load time, so changing it affects only
        /// items built afterwards.
        /// </summary>
        private bool _MarkToTransfer;

        /// <summary>
        /// The command is resolved here, before any LoadData call, because SetExtraData hands it to
        /// every item it builds.
        /// </summary>
        public LoadOnDemandControllerSystemsToTransfer(Interfaces.ClassFactory.IClassFactory classfactory,bool markToTransfer) : base(classfactory) { MarkToTransfer= markToTransfer; SetupCommands(); }

        public bool MarkToTransfer
        {
            get
            {
                return _MarkToTransfer;
            }

            set
            {
                _MarkToTransfer = value;
            }
        }

        private IJobManager JobManager
        {
            get
            {
                return ClassFactory.Managers.JobManager();
            }
        }

        private ISystemsService SystemsService
        {
            get
            {
                if (_SystemsService == null)
                {
                    _SystemsService = ClassFactory.Managers.ServiceManager().GetService<ISystemsService>();
                }

                return _SystemsService;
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
        /// Installation whose systems LoadData requests; set it before the first load.
        /// </summary>
        public IInstallation Installation { get; set; }
        
        /// <summary>
        /// Returns one page of wrapped items plus the service's overall total in TotalRecords, or
        /// null when the fetch or the wrapping throws.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<ISystemToTransferListItem> LoadData(int fromRange, int toRange)
        {
            try
            {
                ISystemsRangeInformation systemsRangeInformation = SystemsService.GetSystemsRangeByInstallation(Installation, fromRange, toRange);

                ISystemsToTransferRangeInformation systemsToTransferRangeInformation = new SystemsToTransferRangeInformation(systemsRangeInformation.RangeFrom, systemsRangeInformation.RangeTo, systemsRangeInformation.TotalSystems);
                
                // Runs s from 1 to Count and reads index s-1, so each fetched system is wrapped
                // once in service order; for example, 3 systems give indices 0, 1 and 2.
                for (int s = 1; s <= systemsRangeInformation.Systems.Count; s++)
                {
                    ISystemToTransferListItem system = new SystemToTransferListItem(systemsRangeInformation.Systems[s-1]);
                    SetExtraData(system);
                    systemsToTransferRangeInformation.Systems.Add(system);
                }                

                LoadOnDemandDataReadInformation<ISystemToTransferListItem> returnValue = new LoadOnDemandDataReadInformation<ISystemToTransferListItem>();
                returnValue.TotalRecords = systemsToTransferRangeInformation.TotalSystems;
                returnValue.Data = systemsToTransferRangeInformation.Systems;
                return returnValue; 
            }
            catch(Exception)
            {
                // Only the first failure reports: it clears the initializing, initialized and
                // list-setup flags, shows the error dialog and sends the error frame and
                // list-error messages. While Error stays true, later failures return null
                // silently.
                if (!this.Error)
                {
                    this.Error = true;
                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;
                    ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingSystemsList);
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.FrameManager.ShowFrameMessage(Types.Views.FrameType.ERROR_FRAME));
                    ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.LoadOnDemand.ErrorLoadingSystemsListMessage());
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the list as being set up and adds one placeholder item that wraps no system.
        /// </summary>
        public void SetupSystemsList()
        {
            this.SettingUXList = true;
            ISystemToTransferListItem emptySystem = new SystemToTransferListItem((ISystem)null);
            this.VisibleItems.Add(emptySystem);
        }

        /// <summary>
        /// Returns the matching item's index in VisibleItems, or -1. A match needs equal ID and
        /// Ref_IDInstallation and is sought first in BufferItems. Only when the buffer holds it is
        /// RePositionLastSelected called before the visible scan, and the result is still -1 if it
        /// is buffered but not visible.
        /// </summary>
        public int FindSelectedItem(ISystemToTransferListItem selectedItem)
        {
            int p = this.Position;

            if (this.BufferItems == null)
            {
                return -1;
            }
            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                if (this.BufferItems[i] != null && this.BufferItems[i].Item.ID == selectedItem.Item.ID && this.BufferItems[i].Item.Ref_IDInstallation == selectedItem.Item.Ref_IDInstallation)
                {
                    this.RePositionLastSelected();

                    for (int j = 0; j < this.VisibleItems.Count; j++)
                    {
                        if (this.VisibleItems[j] != null && this.VisibleItems[j].Item.ID == selectedItem.Item.ID && this.VisibleItems[j].Item.Ref_IDInstallation == selectedItem.Item.Ref_IDInstallation)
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
        /// Returns the instance held in the list, not the argument, matching on ID and
        /// Ref_IDInstallation and searching VisibleItems before BufferItems; returns null when
        /// neither holds it.
        /// </summary>
        public ISystemToTransferListItem FindSelectedItemForDelete(ISystemToTransferListItem selectedItem)
        {
            int p = this.Position;

            if (this.VisibleItems == null)
            {
                return null;
            }
            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null && this.VisibleItems[i].Item.ID == selectedItem.Item.ID && this.VisibleItems[i].Item.Ref_IDInstallation == selectedItem.Item.Ref_IDInstallation)
                {
                    return this.VisibleItems[i];
                }
            }

            for (int j = 0; j < this.BufferItems.Count; j++)
            {
                if (this.BufferItems[j] != null && this.BufferItems[j].Item.ID == selectedItem.Item.ID && this.BufferItems[j].Item.Ref_IDInstallation == selectedItem.Item.Ref_IDInstallation)
                {
                    return this.BufferItems[j];
                }
            }

            return null;
        }
        

        /// <summary>
        /// Replaces the first matching entry in VisibleItems and, separately, the first in
        /// BufferItems with the given instance; when neither holds it, nothing changes.
        /// </summary>
        public void UpdateRecord(ISystemToTransferListItem system)
        {
            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                ISystemToTransferListItem iterator = this.VisibleItems[i];

                if (iterator != null && system.Item.Ref_IDInstallation == iterator.Item.Ref_IDInstallation && iterator.Item.ID == system.Item.ID)
                {
                    this.VisibleItems[i] = system;
                    break;
                }
            }

            // The visible loop only breaks, so the buffer is still updated after a visible match.
            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                ISystemToTransferListItem iterator = this.BufferItems[i];

                if (iterator != null && system.Item.Ref_IDInstallation == iterator.Item.Ref_IDInstallation && iterator.Item.ID == system.Item.ID)
                {
                    this.BufferItems[i] = system;
                    return;
                }
            }
        }
  

        private void SetupCommands()
        {
            _CmdMarkToTransfer = this.ClassFactoryCommands.ResolveCommandMarkSystemToTransfer();
        }

        /// <summary>
        /// Builds a new parameter object per item so each carries its own system ID and SystemNo;
        /// the Mark value is MarkToTransfer as it stands at load time.
        /// </summary>
        private void SetExtraData(ISystemToTransferListItem item)
        {
            var cmdParams = this.ClassFactoryCommands.ResolveCommandParameterMarkSystemToTransfer();
            cmdParams.IDSystem = item.Item.ID;
            cmdParams.CYMENEX = item.Item.SystemNo;
            cmdParams.Mark=MarkToTransfer;
            item.CmdParamsMarkToTransfer = cmdParams;
            item.CmdMarkToTransfer = this._CmdMarkToTransfer;
           }
    }
}
