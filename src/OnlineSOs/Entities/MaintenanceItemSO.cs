using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// A planned maintenance window of the server, with the message shown to users. The times
    /// are sent in UTC.
    /// </summary>
    [DataContract]
    public class MaintenanceItemSO
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public DateTime MaintenanceStart { get; set; }

        [DataMember]
        public DateTime MaintenanceEnd { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
