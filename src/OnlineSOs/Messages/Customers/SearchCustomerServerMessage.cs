/*
 * Serializable data contract that pairs an access token with a filter string for a customer
 * search.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customers
{
    [DataContract]
    public class SearchCustomerServerMessage
    {
        /// <summary>
        /// The empty constructor assigns nothing, so AccessToken and Filter both start as null.
        /// </summary>
        public SearchCustomerServerMessage()
        {

        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string Filter { get; set; }
    }
}
