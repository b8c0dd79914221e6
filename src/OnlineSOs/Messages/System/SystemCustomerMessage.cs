/*
 * Serializable pair of a CustomerSO and a SystemSO, held as public fields that are null until
 * assigned.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class SystemCustomerMessage
    {
        [DataMember]
        public CustomerSO customer;

        [DataMember]
        public SystemSO system;
    }
}
