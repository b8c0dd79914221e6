/*
 * Carries customers back in a reply as one list. The constructor starts the list empty, so a reply
 * with no customers holds an empty list instead of null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Customers
{
    [DataContract]
    public class CustomerListServerReply
    {
        [DataMember]
        public List<CustomerSO> Customers;

        public CustomerListServerReply()
        {
            this.Customers = new List<CustomerSO>();
        }
    }
}
