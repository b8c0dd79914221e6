/*
 * Pairs a DateTime with a string ID, both set by the constructor and settable afterwards; neither
 * is validated, so the ID may be null or empty.
 */
using Interfaces.Managers;
using Interfaces.UI.Systems;
using System;

namespace MessagesManager.Messages.Systems
{
    public class CreationDateChangedMessage : IMessageBase
    {
        private DateTime _DateTime;
        private string _ID;

        public DateTime DateTime { get => _DateTime; set => _DateTime = value; }
        public string ID { get => _ID; set => _ID = value; }

        public CreationDateChangedMessage(DateTime dateTime, string id)
        {
            _DateTime = dateTime;
            _ID = id;

        }
    }
}
