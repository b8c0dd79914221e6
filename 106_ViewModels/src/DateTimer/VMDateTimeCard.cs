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
    /// View model of the date and time card: opens at the value of the picker parameter and hands
    /// the chosen value back with the picker's id, at once, so that the picker that waits for it
    /// has it when its show returns; that picker closes the card. While it is open, the add and
    /// subtract messages move the value shown by one unit.
    /// </summary>
    public class VMDateTimeCard : VMBase
    {
        private readonly SubscriptionCache _Subscriptions;

        public VMDateTimeCard(IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new DateTimePickerResultPrivateMessage(DateTime, parameter.IDPicker)));
            _Subscriptions = new SubscriptionCache(messageManager);
            Shift<AddYearsMessage>(d => d.AddYears(1));
            Shift<SubstractYearsMessage>(d => d.AddYears(-1));
            Shift<AddMonthsMessage>(d => d.AddMonths(1));
            Shift<SubstractMonthsMessage>(d => d.AddMonths(-1));
            Shift<AddDaysMessage>(d => d.AddDays(1));
            Shift<SubstractDaysMessage>(d => d.AddDays(-1));
            Shift<AddHoursMessage>(d => d.AddHours(1));
            Shift<SubstractHoursMessage>(d => d.AddHours(-1));
            Shift<AddMinutesMessage>(d => d.AddMinutes(1));
            Shift<SubstractMinutesMessage>(d => d.AddMinutes(-1));
        }

        private void Shift<TMessage>(Func<DateTime, DateTime> shift) where TMessage : IMessageBase
            => _Subscriptions.Subscribe<TMessage>(m => { DateTime = shift(DateTime); Changed(nameof(DateTime)); });

        protected override void Dispose(bool disposing) => _Subscriptions.UnsubscribeAll();

        public DateTime DateTime { get; set; }

        public ICommand CmdAccept { get; }
    }
}
