/*
 * Pairs a TimeSpan with a string ID, both set by the constructor and settable afterwards; the time
 * is not range-checked, so negative spans or spans of a day or more pass through.
 */
using Interfaces.Managers;
using Interfaces.UI.Systems;
using System;

namespace MessagesManager.Messages.Systems
{
    public class StartBackupTimeChangedMessage : IMessageBase
    {
        private TimeSpan _Time;
        private string _ID;

        public TimeSpan Time { get => _Time; set => _Time = value; }
        public string ID { get => _ID; set => _ID = value; }

        public StartBackupTimeChangedMessage(TimeSpan time, string id)
        {
            _Time = time;
            _ID = id;

        }
    }
}
