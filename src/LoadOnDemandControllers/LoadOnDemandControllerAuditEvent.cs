/*
 * Pages audit events into a load-on-demand list under the current filter, and keeps entries that
 * are already loaded in step with edits. LoadData asks the audit events service for the requested
 * range using AuditEventsFilterInformation. It wraps the page and the total count for the base
 * controller, then broadcasts the filter result. SetupList queues a placeholder event into the
 * visible list. UpdateRecord and the two Find methods scan VisibleItems and BufferItems, which the
 * base controller holds, to replace or locate an event by ID.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Windows.Threading;

    using DataModel.AuditEvents.Events.Authnetication;
    using DataModel.AuditEvents.Events.Base;

    using Interfaces.ClassFactory;
    using Interfaces.Entities.AuditEvents;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Misc;
    using Interfaces.Services;

    using MessagesManager.Messages.General;

    using Types.AuditEvents;

    public class LoadOnDemandControllerAuditEvent : LoadOnDemandController<IAuditEvent>
    {
        private IAuditEventsService _AuditEventsService;

        private AuditEventsFilterInformation _AuditEventsFilterInformation;

        public LoadOnDemandControllerAuditEvent(IClassFactory classfactory)
            : base(classfactory, null, false)
        {
        }

        /// <summary>
        /// Fetches the service from the service manager on first read and caches it, so the lookup
        /// happens once per controller.
        /// </summary>
        private IAuditEventsService AuditEventsService
        {
            get
            {
                if (this._AuditEventsService == null)
                {
                    this._AuditEventsService = this.ClassFactory.Managers.ServiceManager().GetService<IAuditEventsService>();
                }

                return this._AuditEventsService;
            }
        }

        /// <summary>
        /// Never returns null: if no filter was set, or null was assigned, the getter creates and
        /// keeps a default AuditEventsFilterInformation. LoadData therefore always has a filter to
        /// pass and broadcast.
        /// </summary>
        public AuditEventsFilterInformation AuditEventsFilterInformation
        {
            get
            {
                if (this._AuditEventsFilterInformation == null)
                {
                    this._AuditEventsFilterInformation = new AuditEventsFilterInformation();
                }

                return this._AuditEventsFilterInformation;
            }

            set
            {
                this._AuditEventsFilterInformation = value;
            }
        }

        /// <summary>
        /// Returns the page and total for the requested range, or null when the service call or the
        /// message send throws.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<IAuditEvent> LoadData(int fromRange, int toRange)
        {
            try
            {
                IAuditEventsRangeInformation rangeinfo = this.AuditEventsService.GetAuditEventsRange(this.AuditEventsFilterInformation, fromRange, toRange);

                LoadOnDemandDataReadInformation<IAuditEvent> readinfo = new LoadOnDemandDataReadInformation<IAuditEvent>();
                readinfo.TotalRecords = rangeinfo.TotalAuditEvents;
                readinfo.Data = rangeinfo.AuditEvents;

                // Each successful page load broadcasts the filter with the total matching count,
                // so listeners get the count for every range read, not just the first.
                AuditEventListFiltered eventfilteredmsg = new AuditEventListFiltered(this.AuditEventsFilterInformation, true, rangeinfo.TotalAuditEvents);
                this.ClassFactory.Managers.MessageManager().Send<AuditEventListFiltered>(eventfilteredmsg);

                return readinfo;
            }
            catch (Exception)
            {
                // The Error flag limits the dialog and the state reset to the first failure; while
                // Error stays set, later failures just return null.
                if (!this.Error)
                {
                    this.Error = true;

                    // Clearing these flags leaves the controller neither initializing, initialized
                    // nor setting up the list after a failed read.
                    this.Initializating = false;
                    this.Initialized = false;
                    this.SettingUXList = false;

                    this.ClassFactory.Dialogs.GenerateMessageDialog().ShowError(Strings.StringHelper.StringGroups.StringGroup_Misc.ErrorLoadingAuditEventList);
                }
            }

            return null;
        }

        /// <summary>
        /// Sets SettingUXList, then appends a placeholder login event to VisibleItems with the
        /// current time, empty strings and zero numbers.
        /// </summary>
        public void SetupList()
        {
            this.SettingUXList = true;

            IAuditEvent item = new AuditEventLogin(new AuditEvent(AuditEventType.Login, DateTime.Now, string.Empty, string.Empty, 0, 0, 0));

            Action act = new Action(
                             () =>
                                 {
                                     this.VisibleItems.Add(item);
                                 });

            // The add is queued at Background priority on the calling thread's dispatcher, so it
            // runs after that dispatcher's pending higher-priority work rather than inside this
            // call.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, act);
        }

        /// <summary>
        /// Visible items match on EventType and ID and skip null slots; buffer items also
        /// skip null slots.
        /// </summary>
        public void UpdateRecord(IAuditEvent auditEventItem)
        {
            // Only the first visible match is replaced; the loop breaks rather than returns, so
            // the buffer is still searched.
            for (int index = 0; index < this.VisibleItems.Count; index++)
            {
                IAuditEvent item = this.VisibleItems[index];
                if ((item != null) && (item.EventType == auditEventItem.EventType) && (item.ID == auditEventItem.ID))
                {
                    this.VisibleItems[index] = auditEventItem;
                    break;
                }
            }

            // The buffer is updated on its own, so an event held in both lists is replaced in
            // each; again only the first match counts.
            for (int index = 0; index < this.BufferItems.Count; index++)
            {
                IAuditEvent item = this.BufferItems[index];
                if ((item != null) && (item.ID == auditEventItem.ID) && (item.EventType == auditEventItem.EventType))
                {
                    this.BufferItems[index] = auditEventItem;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first non-null visible item with the same ID, or -1 when
        /// VisibleItems is null or nothing matches. Unlike UpdateRecord, EventType is not compared
        /// here, so events of different types that share an ID count as the same.
        /// </summary>
        public int FindSelectedItem(IAuditEvent selectedItem)
        {
            double? pos = this.Position;

            if (this.VisibleItems == null)
            {
                return -1;
            }

            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null)
                {
                    if (this.VisibleItems[i].ID == selectedItem.ID)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Looks in VisibleItems first, then in BufferItems, and returns the stored instance rather
        /// than the argument; matching is by ID only. Returns null when VisibleItems is null or
        /// neither list holds the ID.
        /// </summary>
        public IAuditEvent FindSelectedAuditEventItem(IAuditEvent selectedItem)
        {
            double? pos = this.Position;

            if (this.VisibleItems == null)
            {
                return null;
            }

            for (int i = 0; i < this.VisibleItems.Count; i++)
            {
                if (this.VisibleItems[i] != null)
                {
                    if (this.VisibleItems[i].ID == selectedItem.ID)
                    {
                        return this.VisibleItems[i];
                    }
                }
            }

            for (int i = 0; i < this.BufferItems.Count; i++)
            {
                if (this.BufferItems[i] != null)
                {
                    if (this.BufferItems[i].ID == selectedItem.ID)
                    {
                        return this.BufferItems[i];
                    }
                }
            }

            return null;
        }
    }
}
