/*
 * Carries one DateTime, exposed as PDDateTime with a public setter.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.GeneralDateTime
{
    public class DateTimeChangedMessage : IMessageBase
    {
        #region Variables
        private DateTime _DateTime;
        #endregion Variables
        #region Constructor
        /// <summary>
        /// Leaves the field at default(DateTime), which is DateTime.MinValue, until PDDateTime is
        /// assigned.
        /// </summary>
        public DateTimeChangedMessage()
        {
        }
        public DateTimeChangedMessage(DateTime dateTime)
        {
            this._DateTime = dateTime;
        }
        #endregion Constructor
        #region Propiedades
        public DateTime PDDateTime
        {
            get { return this._DateTime; }
            set { this._DateTime = value; }
        }
        #endregion Propiedades
    }
}
