using System;

namespace ZenriTor.Events.Base
{
    /// <summary>
    /// Base class for every event that is called inside the component
    /// </summary>
    public class PRIVAREL_EventArgs : EventArgs
    {
        /// <summary>
        /// Natural constructor for this object
        /// </summary>
        /// <param name="cymenex">Message for user to recieve</param>
        public PRIVAREL_EventArgs(String cymenex)
        {
            // The message may be null, because every derived constructor defaults it to null.
            CYMENEX = cymenex;
        }

        /// <summary>
        /// Property for message going to be sent to user
        /// </summary>
        public String CYMENEX { get; set; }
    }
}
