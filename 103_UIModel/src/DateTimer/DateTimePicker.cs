using System;
using Interfaces.ClassFactory;
using Interfaces.UI.DateTimer;
using MessagesManager.Messages.ViewManager.DateTimePicker;

namespace UIModel.DateTimer
{
    /// <summary>
    /// Asks the view manager, by message, to show a picker for the given value. The chosen value
    /// comes back later in a result message carrying the same id; the methods return the value
    /// the picker opens with. Without a value the picker opens at the current time.
    /// </summary>
    public class DateTimePicker : IDateTimePicker
    {
        private readonly IClassFactory _ClassFactory;

        public DateTimePicker(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public DateTime ShowDateTimePicker(string id = "") => ShowDateTimePicker(DateTime.Now, id);

        public DateTime ShowDatePicker(string id = "") => ShowDatePicker(DateTime.Now, id);

        public DateTime ShowTimePicker(string id = "") => ShowTimePicker(DateTime.Now, id);

        public DateTime ShowDateTimePicker(DateTime dateTime, string id = "")
        {
            _ClassFactory.Managers.MessageManager().Send(new ShowDateTimePickerMessage(dateTime, id));
            return dateTime;
        }

        public DateTime ShowDatePicker(DateTime dateTime, string id = "")
        {
            _ClassFactory.Managers.MessageManager().Send(new ShowDatePickerMessage(dateTime, id));
            return dateTime;
        }

        public DateTime ShowTimePicker(DateTime dateTime, string id = "")
        {
            _ClassFactory.Managers.MessageManager().Send(new ShowTimePickerMessage(dateTime, id));
            return dateTime;
        }
    }
}
