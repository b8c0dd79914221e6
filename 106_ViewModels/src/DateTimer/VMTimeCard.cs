using System;
using System.Windows.Input;
using Commands;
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
    /// messages move the time shown by one unit, round the clock.
    /// </summary>
    public class VMTimeCard : VMBase
    {
        private DateTime _DateTime;
        private readonly SubscriptionCache _Subscriptions;

        public VMTimeCard(IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            _DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new TimePickerResultPrivateMessage(_DateTime, parameter.IDPicker)));
            _Subscriptions = new SubscriptionCache(messageManager);
            Shift<AddHoursMessage>(d => d.AddHours(1));
            Shift<SubstractHoursMessage>(d => d.AddHours(-1));
            Shift<AddMinutesMessage>(d => d.AddMinutes(1));
            Shift<SubstractMinutesMessage>(d => d.AddMinutes(-1));
        }

        private void Shift<TMessage>(Func<DateTime, DateTime> shift) where TMessage : IMessageBase
            => _Subscriptions.Subscribe<TMessage>(m => { Time = shift(_DateTime).TimeOfDay; Changed(nameof(Time)); });

        protected override void Dispose(bool disposing) => _Subscriptions.UnsubscribeAll();

        public TimeSpan Time
        {
            get { return _DateTime.TimeOfDay; }
            set { _DateTime = _DateTime.Date + value; }
        }

        public ICommand CmdAccept { get; }
    }
}
