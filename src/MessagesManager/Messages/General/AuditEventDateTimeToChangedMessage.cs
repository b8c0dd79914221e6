/*
 * Holds a DateTime and a string ID supplied at construction; public setters allow both to change
 * later.
 */
using Interfaces.Managers;
using System;

namespace MessagesManager.Messages.General
{
    /// <summary>
    /// Has the same structure as AuditEventDateTimeFromChangedMessage, so the separate type is the
    /// only thing that tells a receiver which of the two it received.
    /// </summary>
    public class AuditEventDateTimeToChangedMessage : IMessageBase
    {
        private DateTime _DateTime;
        private string _ID;

        #region Constructores
        public AuditEventDateTimeToChangedMessage(DateTime dateTime, string id)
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
