/*
 * Has the same two writable string members as TimeZoneAssignedMessage, a selected time zone and a
 * GMT text; only the class type differs.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.TimeZone
{
    public class TimeZoneChangedMessage : IMessageBase
    {
        #region Properties

        private string _SelectedTimeZone;
        public string SelectedTimeZone { get => _SelectedTimeZone; set => _SelectedTimeZone = value; }

        private string _GMT;
        public string GMT { get => _GMT; set => _GMT = value; }
        #endregion

        #region Construction

        /// <summary>
        /// Both strings are stored unchecked, and null is accepted.
        /// </summary>
        public TimeZoneChangedMessage(string selectedTimeZone, string gmt)
        {
            _SelectedTimeZone = selectedTimeZone;
            _GMT = gmt;
        }

        #endregion
    }
}
