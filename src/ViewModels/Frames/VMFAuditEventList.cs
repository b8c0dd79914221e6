using System;
using System.Windows.Input;
using Commands.CmdParameters.Misc;
using Commands.Misc;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using LoadOnDemandControllers;
using MessagesManager.Messages.General;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The audit trail list: the audit events its load-on-demand controller reads through the
    /// filter. The filter's dates are picked in the date and time card; the filter command reads
    /// the list anew through the filter set, and each page read tells how many events it holds.
    /// </summary>
    public class VMFAuditEventList : VMLanguage
    {
        private const int PageSize = 25;
        private const string FromPicker = "AuditEventDateTimeFrom";
        private const string ToPicker = "AuditEventDateTimeTo";
        private readonly SubscriptionCache _subscriptions;

        public VMFAuditEventList(IClassFactory classFactory)
        {
            Filter = new AuditEventsFilterInformation();
            CmdParamsGetFilteredAuditEventList = new CmdParamsGetFilteredAuditEventList { AuditEventsFilterInformation = Filter };
            CmdGetFilteredAuditEventList = classFactory.Commands.ResolveCommand<CmdGetFilteredAuditEventList>();
            CmdSelectDateTimeFrom = classFactory.Commands.ResolveRelayCommand(p => true, p => classFactory.Managers.ActionManager().AuditEventActions
                .DateTimeFrom(classFactory.UI.GenerateDateTimePicker().ShowDateTimePicker(Filter.FromDateTimeFilter ?? DateTime.Now, FromPicker), FromPicker));
            CmdSelectDateTimeTo = classFactory.Commands.ResolveRelayCommand(p => true, p => classFactory.Managers.ActionManager().AuditEventActions
                .DateTimeTo(classFactory.UI.GenerateDateTimePicker().ShowDateTimePicker(Filter.ToDateTimeFilter ?? DateTime.Now, ToPicker), ToPicker));
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<AuditEventListFiltered>(OnAuditEventListFiltered);
            _subscriptions.Subscribe<AuditEventDateTimeFromChangedMessage>(m => SetDate(m.ID == FromPicker, () => Filter.FromDateTimeFilter = m.DateTime));
            _subscriptions.Subscribe<AuditEventDateTimeToChangedMessage>(m => SetDate(m.ID == ToPicker, () => Filter.ToDateTimeFilter = m.DateTime));
            List = new LoadOnDemandControllerAuditEvent(classFactory) { NumVisibleItems = PageSize, AuditEventsFilterInformation = Filter };
            List.Initialize();
        }

        public LoadOnDemandControllerAuditEvent List { get; }

        public AuditEventsFilterInformation Filter { get; }

        public int TotalRecords { get; private set; }

        public ICommand CmdGetFilteredAuditEventList { get; }

        public CmdParamsGetFilteredAuditEventList CmdParamsGetFilteredAuditEventList { get; }

        public ICommand CmdSelectDateTimeFrom { get; }

        public ICommand CmdSelectDateTimeTo { get; }

        /// <summary>
        /// A filter asked for reads the list anew from its first event; a page read tells the count.
        /// </summary>
        private void OnAuditEventListFiltered(AuditEventListFiltered message)
        {
            if (message.ToShowInformation)
            {
                TotalRecords = message.TotalRecords;
                Changed(nameof(TotalRecords));
                return;
            }

            List.AuditEventsFilterInformation = message.AuditEventsFilterInformation;
            List.Reset();
            List.Initialize();
        }

        private void SetDate(bool mine, Action set)
        {
            if (mine)
            {
                set();
                Changed(nameof(Filter));
            }
        }

        /// <summary>
        /// The message manager is the program's one: the list stops listening when its frame goes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose(disposing);
        }
    }
}
