/*
 * A data contract for one key as imported: its name, two markings, an external id, its identity,
 * feature key-value pairs and a product id. ProductId is an Option rather than a nullable string,
 * so a missing value is stated explicitly.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
    [Serializable]
    [DataContract]
    public class ImportedCKeySO
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Marking { get; set; }
        [DataMember]
        public string AlternativeMarking { get; set; }
        [DataMember]
        public string ExternalId { get; set; }
        [DataMember]
        public CLIQIdentitySO Identity { get; set; }
        [DataMember]
        public KeyValueSO[] Features { get; set; }
        [DataMember]
        public Optional.Option<string> ProductId { get; set; }
    }
}
