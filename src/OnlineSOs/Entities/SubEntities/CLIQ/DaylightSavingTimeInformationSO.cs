/*
 * Carries a daylight saving period as a start time and an end time.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class DaylightSavingTimeInformationSO
    {
        public DaylightSavingTimeInformationSO()
        {
        }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime StartDateTime;
        [DataMember]
        public DateTime EndDateTime;
    }
}
