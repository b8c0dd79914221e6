/*
 * Holds a daylight saving period as a start and an end date, both beginning at DateTime.MinValue,
 * and raises a change notification for each date that is set. Clone builds a new instance and
 * CopyTo writes into an existing one. Both go through the setters, so each raises StartDateTime
 * and EndDateTime on the receiving object.
 */
using System;
using System.ComponentModel;
using Interfaces.Entities.CLIQ;
using Utilities;

namespace DataModel.Misc.CLIQ
{
    public class DaylightSavingTimeInformation : PropertyChangedNotifierSource , IDaylightSavingTimeInformation
    {
        #region Constructors

        /// <summary>
        /// No ordering between the start and end dates is enforced here or in the setters.
        /// </summary>
        public DaylightSavingTimeInformation()
        {
            _StartDateTime = DateTime.MinValue;
            _EndDateTime = DateTime.MinValue;
        }


        #endregion
        #region members

        private DateTime _StartDateTime;
        private DateTime _EndDateTime;

        #endregion
        #region Properties

        public DateTime StartDateTime
        {
            get
            {
                return _StartDateTime;
            }
            set
            {
                _StartDateTime = value;
                Changed("StartDateTime");
            }
        }

        public DateTime EndDateTime
        {
            get
            {
                return _EndDateTime;
            }
            set
            {
                _EndDateTime = value;
                Changed("EndDateTime");
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// An explicit interface event, reachable only through IDaylightSavingTimeInformation; it
        /// shares its handler list with PropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler IDaylightSavingTimeInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        #endregion

        #region Methode

        public IDaylightSavingTimeInformation Clone()
        {
            DaylightSavingTimeInformation clone = new DaylightSavingTimeInformation();
            clone.StartDateTime = StartDateTime;
            clone.EndDateTime = EndDateTime;
            return clone;
        }

        public void CopyTo(IDaylightSavingTimeInformation target)
        {
            target.StartDateTime = StartDateTime;
            target.EndDateTime = EndDateTime;
        }


        #endregion
    }
}
