using System;
using CustomExceptions.Entities.KeyAccesses.Base;

namespace CustomExceptions.Entities.AuditEvents
{
    /// <summary>
    /// Exception throwns when a Event Type for a Key Access is not valid
    /// </summary>
    public class AuditEventTypeNotValidException : KeyAccessesBaseException
    {
        #region Fields
        /// <summary>
        /// Type for the Event
        /// </summary>
        private int _EventType = int.MinValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public AuditEventTypeNotValidException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventType">Type for the Event</param>
        /// <param name="innerException">Inner Exception</param>
        public AuditEventTypeNotValidException(int eventType, Exception innerException = null) : base(innerException)
        {
            // Save
            this._EventType = eventType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Type for the Event for external usage
        /// </summary>
        public int EventType
        {
            // Returns int.MinValue when the constructor without a type was used.
            get { return this._EventType; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convert all exception data to string, managing recursion problem if exists
        /// </summary>
        /// <returns>String with the exception data</returns>
        public override string ToString()
        {
            // Data
            ExceptionData data = new ExceptionData(this);

            // Check
            if (this.EventType != int.MinValue)
            {
                // Only int.MinValue is treated as unset, so an event type of 0 or a negative value
                // is still printed.
                data.AddCustomData("EventType = " + this.EventType.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
