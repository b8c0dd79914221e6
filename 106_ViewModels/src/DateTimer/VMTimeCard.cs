using System;
using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using MessagesManager.Messages.DateTimePicker;
using ParametersManager.Parameters.DateTimePicker;
using ViewModels.Base;

namespace ViewModels.DateTimer
{
    /// <summary>
    /// View model of the time card: the time of the picker parameter's value is changed, its date
    /// kept, and the value is handed back with the picker's id, at once, to the picker that waits
    /// for it; that picker closes the card.
    /// </summary>
    public class VMTimeCard : VMBase
    {
        private DateTime _DateTime;

        public VMTimeCard(IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            _DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new TimePickerResultPrivateMessage(_DateTime, parameter.IDPicker)));
        }

        public TimeSpan Time
        {
            get { return _DateTime.TimeOfDay; }
            set { _DateTime = _DateTime.Date + value; }
        }

        public ICommand CmdAccept { get; }
    }
}
