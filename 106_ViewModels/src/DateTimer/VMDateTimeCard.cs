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
    /// View model of the date and time card: opens at the value of the picker parameter and hands
    /// the chosen value back with the picker's id, at once, so that the picker that waits for it
    /// has it when its show returns; that picker closes the card.
    /// </summary>
    public class VMDateTimeCard : VMBase
    {
        public VMDateTimeCard(IMessageManager messageManager, IParameterManager parameterManager)
        {
            DateTimePickerParameter parameter = parameterManager.GetParameter<DateTimePickerParameter>();
            DateTime = parameter.DateTime;
            CmdAccept = RelayCommand.CreateFrom(() => messageManager.Process(new DateTimePickerResultPrivateMessage(DateTime, parameter.IDPicker)));
        }

        public DateTime DateTime { get; set; }

        public ICommand CmdAccept { get; }
    }
}
