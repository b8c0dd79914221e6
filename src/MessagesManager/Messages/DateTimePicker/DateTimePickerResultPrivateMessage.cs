/*
 * Pairs a DateTime with a string ID; the constructor sets both, and public setters let any holder
 * change them later.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.DateTimePicker
{
    /// <summary>
    /// Has the same shape as DateTimePickerResultMessage but is a separate type, so a receiver that
    /// tests for one type does not match the other.
    /// </summary>
    public class DateTimePickerResultPrivateMessage : IMessageBase
    {
        private DateTime _DateTime;
        private string _ID;

        #region Constructores
        public DateTimePickerResultPrivateMessage(DateTime dateTime, string id)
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
