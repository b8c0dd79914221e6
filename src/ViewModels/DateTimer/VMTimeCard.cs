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
    /// View model of the time card: the time of the picker parameter's value is changed, its date
    /// kept, and the value is handed back with the picker's id, at once, to the picker that waits
    /// for it; that picker closes the card. While it is open, the hour and minute add and subtract
    /// messages of its buttons move the time shown by one unit, round the clock.
    /// </summary>
    public class VMTimeCard : VMBase
    {
        private DateTime _DateTime;
        private readonly SubscriptionCache _Subscriptions;

        public VMTimeCard(IClassFactory classFactory, IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            _DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new TimePickerResultPrivateMessage(_DateTime, parameter.IDPicker)));
            CmdAddHours = classFactory.Commands.ResolveCommand<CmdAddHours>();
            CmdSubstractHours = classFactory.Commands.ResolveCommand<CmdSubstractHours>();
            CmdAddMinutes = classFactory.Commands.ResolveCommand<CmdAddMinutes>();
            CmdSubstractMinutes = classFactory.Commands.ResolveCommand<CmdSubstractMinutes>();
            _Subscriptions = new SubscriptionCache(messageManager);
            _Subscriptions.Subscribe<AddHoursMessage>(m => Shift(d => d.AddHours(1)));
            _Subscriptions.Subscribe<SubstractHoursMessage>(m => Shift(d => d.AddHours(-1)));
            _Subscriptions.Subscribe<AddMinutesMessage>(m => Shift(d => d.AddMinutes(1)));
            _Subscriptions.Subscribe<SubstractMinutesMessage>(m => Shift(d => d.AddMinutes(-1)));
        }

        private void Shift(Func<DateTime, DateTime> shift)
        {
            Time = shift(_DateTime).TimeOfDay;
            Changed(nameof(Time));
        }

        /// <summary>
        /// The message manager is the program's one: the card stops listening when it closes.
        /// </summary>
        protected override void Dispose(bool disposing) => _Subscriptions.UnsubscribeAll();

        public TimeSpan Time
        {
            get { return _DateTime.TimeOfDay; }
            set { _DateTime = _DateTime.Date + value; }
        }

        public ICommand CmdAccept { get; }

        public ICommand CmdAddHours { get; }
        public ICommand CmdSubstractHours { get; }
        public ICommand CmdAddMinutes { get; }
        public ICommand CmdSubstractMinutes { get; }
    }
}
