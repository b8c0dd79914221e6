using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.UI.DateTimer;
using MessagesManager.Messages.DateTimePicker;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager.DateTimePicker;
using Types.Views;

namespace UIModel.DateTimer
{
    /// <summary>
    /// Asks the view manager, by message, to show a picker for the given value, and takes the
    /// value chosen in it from the card's result message carrying the same id: it closes the card
    /// and hands the value on to the requester in a result message with that id. The methods
    /// return the chosen value, or the value the picker opened with when the card was closed
    /// without a choice. Without a value the picker opens at the current time.
    /// </summary>
    public class DateTimePicker : IDateTimePicker
    {
        private readonly IClassFactory _ClassFactory;
        private string _ID;
        private DateTime _Chosen;

        public DateTimePicker(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public DateTime ShowDateTimePicker(string id = "") => ShowDateTimePicker(DateTime.Now, id);

        public DateTime ShowDatePicker(string id = "") => ShowDatePicker(DateTime.Now, id);

        public DateTime ShowTimePicker(string id = "") => ShowTimePicker(DateTime.Now, id);

        public DateTime ShowDateTimePicker(DateTime dateTime, string id = "") => Show(new ShowDateTimePickerMessage(dateTime, id), dateTime, id);

        public DateTime ShowDatePicker(DateTime dateTime, string id = "") => Show(new ShowDatePickerMessage(dateTime, id), dateTime, id);

        public DateTime ShowTimePicker(DateTime dateTime, string id = "") => Show(new ShowTimePickerMessage(dateTime, id), dateTime, id);

        /// <summary>
        /// The card is shown modally while the message is processed; the result handlers listen
        /// only for that time.
        /// </summary>
        private DateTime Show<TMessage>(TMessage message, DateTime dateTime, string id) where TMessage : IMessageBase
        {
            IMessageManager messageManager = _ClassFactory.Managers.MessageManager();
            Action<DateTimePickerResultPrivateMessage> onDateTime = result => OnResult(result.DateTime, result.ID, ViewType.DateTimeCard);
            Action<TimePickerResultPrivateMessage> onTime = result => OnResult(result.DateTime, result.ID, ViewType.TimeCard);
            _ID = id;
            _Chosen = dateTime;
            messageManager.Subscribe(onDateTime);
            messageManager.Subscribe(onTime);
            messageManager.Process(message);
            messageManager.Unsubscribe(onDateTime);
            messageManager.Unsubscribe(onTime);
            return _Chosen;
        }

        private void OnResult(DateTime dateTime, string id, ViewType card)
        {
            if (id != _ID)
            {
                return;
            }
            _Chosen = dateTime;
            IMessageManager messageManager = _ClassFactory.Managers.MessageManager();
            messageManager.Process(new CloseViewMessage(card));
            messageManager.Send(new DateTimePickerResultMessage(dateTime, id));
        }
    }
}
