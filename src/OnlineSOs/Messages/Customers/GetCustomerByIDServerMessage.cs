/*
 * Serializable data contract holding an access token and one integer customer identifier.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customers
{
    [DataContract]
    public class GetCustomerByIDServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDCustomer { get; set; }
    }
}
