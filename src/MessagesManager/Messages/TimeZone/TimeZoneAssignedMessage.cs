/*
 * Carries a time zone name and a GMT string, both plain writable strings stored unparsed.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.TimeZone
{
    public class TimeZoneAssignedMessage : IMessageBase
    {
        #region Properties

        private string _SelectedTimeZone;
        public string SelectedTimeZone { get => _SelectedTimeZone; set => _SelectedTimeZone = value; }

        private string _GMT;
        public string GMT { get => _GMT; set => _GMT = value; }
        #endregion

        #region Construction

        /// <summary>
        /// No format check is made on either string, so whatever text the sender passes for gmt is
        /// what receivers read.
        /// </summary>
        public TimeZoneAssignedMessage(string selectedTimeZone, string gmt)
        {
            _SelectedTimeZone = selectedTimeZone;
            _GMT = gmt;
        }

        #endregion
    }
}
