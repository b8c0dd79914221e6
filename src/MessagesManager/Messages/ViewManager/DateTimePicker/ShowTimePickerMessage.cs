/*
 * Carries the same DateTime and string ID pair as the other picker messages, fixed at
 * construction; the full DateTime is kept, date part included, and nothing trims it to a time.
 */
#region Using directives

using System;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.ViewManager.DateTimePicker
{
    public class ShowTimePickerMessage : IMessageBase
    {
        #region Properties

        private DateTime _DateTime;
        public DateTime DateTime => _DateTime;

        private String _ID;
        public String ID => _ID;

        #endregion

        #region Construction

        public ShowTimePickerMessage(DateTime dateTime, String id)
        {
            _DateTime = dateTime;
            _ID = id;
        }

        #endregion
    }
}
