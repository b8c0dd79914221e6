/*
 * Holds a DateTime and a string ID, both set by the constructor and both writable through public
 * properties.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.DateTimePicker
{
    /// <summary>
    /// Its fields match DateTimePickerResultPrivateMessage, yet as a distinct type it does not
    /// match a receiver's check for that class.
    /// </summary>
    public class TimePickerResultPrivateMessage : IMessageBase
    {
        private DateTime _DateTime;
        private string _ID;

        #region Constructores
        public TimePickerResultPrivateMessage(DateTime dateTime, string id)
        {
            _DateTime = dateTime;
            _ID = id;
        }
        #endregion
        #region Propiedades
        public DateTime DateTime
        {
            get { return _DateTime; }
            set { _DateTime = value; }
        }
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        #endregion
    }
}
