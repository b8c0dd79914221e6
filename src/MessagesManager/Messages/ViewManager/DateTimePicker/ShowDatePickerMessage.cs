/*
 * Carries a DateTime and a string ID, both fixed at construction; its members match
 * ShowDateTimePickerMessage and ShowTimePickerMessage exactly, so only the type tells them apart.
 */
#region Using directives

using System;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.ViewManager.DateTimePicker
{
    public class ShowDatePickerMessage : IMessageBase
    {
        #region Properties

        private DateTime _DateTime;
        public DateTime DateTime => _DateTime;

        private String _ID;
        public String ID => _ID;

        #endregion

        #region Construction

        public ShowDatePickerMessage(DateTime dateTime, String id)
        {
            _DateTime = dateTime;
            _ID = id;
        }

        #endregion
    }
}
