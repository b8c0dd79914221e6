/*
 * Returns the system opened by ID card together with a threshold-message flag and a position. The
 * constructor creates an empty system, so System is not null on a new reply.
 */
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Systems
{
    [DataContract]
    public class OpenSystemByIDCardServerReply
    {
        [DataMember]
        public SystemSO System { get; set; }

        [DataMember]
        public bool ShowThresholdMessage { get; set; }

        [DataMember]
        public int Position { get; set; }

        /// <summary>
        /// ShowThresholdMessage starts false and Position starts zero, as no other member is set
        /// here.
        /// </summary>
        public OpenSystemByIDCardServerReply()
        {
            this.System = new SystemSO();
        }
    }
}
