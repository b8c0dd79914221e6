using System;
using System.Windows.Input;
using Commands;
using Commands.DateTimePicker;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.DateTimePicker;
using ParametersManager.Parameters.DateTimePicker;
using UIModel;
using ViewModels.Base;

namespace ViewModels.DateTimer
{
    /// <summary>
    /// View model of the date and time card: opens at the value of the picker parameter and hands
    /// the chosen value back with the picker's id, at once, so that the picker that waits for it
    /// has it when its show returns; that picker closes the card. While it is open, the add and
    /// subtract messages of its buttons move the value shown by one unit.
    /// </summary>
    public class VMDateTimeCard : VMBase
    {
        private readonly SubscriptionCache _Subscriptions;

        public VMDateTimeCard(IClassFactory classFactory, IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new DateTimePickerResultPrivateMessage(DateTime, parameter.IDPicker)));
            CmdAddYears = classFactory.Commands.ResolveCommand<CmdAddYears>();
            CmdSubstractYears = classFactory.Commands.ResolveCommand<CmdSubstractYears>();
            CmdAddMonths = classFactory.Commands.ResolveCommand<CmdAddMonths>();
            CmdSubstractMonths = classFactory.Commands.ResolveCommand<CmdSubstractMonths>();
            CmdAddDays = classFactory.Commands.ResolveCommand<CmdAddDays>();
            CmdSubstractDays = classFactory.Commands.ResolveCommand<CmdSubstractDays>();
            CmdAddHours = classFactory.Commands.ResolveCommand<CmdAddHours>();
            CmdSubstractHours = classFactory.Commands.ResolveCommand<CmdSubstractHours>();
            CmdAddMinutes = classFactory.Commands.ResolveCommand<CmdAddMinutes>();
            CmdSubstractMinutes = classFactory.Commands.ResolveCommand<CmdSubstractMinutes>();
            _Subscriptions = new SubscriptionCache(messageManager);
            _Subscriptions.Subscribe<AddYearsMessage>(m => Shift(d => d.AddYears(1)));
            _Subscriptions.Subscribe<SubstractYearsMessage>(m => Shift(d => d.AddYears(-1)));
            _Subscriptions.Subscribe<AddMonthsMessage>(m => Shift(d => d.AddMonths(1)));
            _Subscriptions.Subscribe<SubstractMonthsMessage>(m => Shift(d => d.AddMonths(-1)));
            _Subscriptions.Subscribe<AddDaysMessage>(m => Shift(d => d.AddDays(1)));
            _Subscriptions.Subscribe<SubstractDaysMessage>(m => Shift(d => d.AddDays(-1)));
            _Subscriptions.Subscribe<AddHoursMessage>(m => Shift(d => d.AddHours(1)));
            _Subscriptions.Subscribe<SubstractHoursMessage>(m => Shift(d => d.AddHours(-1)));
            _Subscriptions.Subscribe<AddMinutesMessage>(m => Shift(d => d.AddMinutes(1)));
            _Subscriptions.Subscribe<SubstractMinutesMessage>(m => Shift(d => d.AddMinutes(-1)));
        }

        private void Shift(Func<DateTime, DateTime> shift)
        {
            DateTime = shift(DateTime);
            Changed(nameof(DateTime));
        }

        /// <summary>
        /// The message manager is the program's one: the card stops listening when it closes.
        /// </summary>
        protected override void Dispose(bool disposing) => _Subscriptions.UnsubscribeAll();

        public DateTime DateTime { get; set; }

        public ICommand CmdAccept { get; }

        public ICommand CmdAddYears { get; }
        public ICommand CmdSubstractYears { get; }
        public ICommand CmdAddMonths { get; }
        public ICommand CmdSubstractMonths { get; }
        public ICommand CmdAddDays { get; }
        public ICommand CmdSubstractDays { get; }
        public ICommand CmdAddHours { get; }
        public ICommand CmdSubstractHours { get; }
        public ICommand CmdAddMinutes { get; }
        public ICommand CmdSubstractMinutes { get; }
    }
}
