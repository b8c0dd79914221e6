/*
 * Serializable base data contract for paged element requests within one system of an installation.
 * The page is picked by a PageIndex value together with an int PageSize. The key and cylinder
 * range messages derive from it and add their own arrangement.
 */
using OnlineSOs.Messages.Cylinders;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class GetElementRangeBySystemServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public PageIndex PageIndex { get; set; }

        [DataMember] public int PageSize { get; set; }
    }
}
