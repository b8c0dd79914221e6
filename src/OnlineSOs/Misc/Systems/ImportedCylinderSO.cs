/*
 * A data contract for one imported cylinder, built on ImportedElementSO, with descriptive text,
 * feature and additional key-value arrays, a side A and a side B held in an Option that can be
 * empty.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
    [Serializable]
    [DataContract]
    public class ImportedCylinderSO : ImportedElementSO
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Marking { get; set; }
        [DataMember]
        public ImportedCylinderSideSO SideA { get; set; }
        [DataMember]
        public Optional.Option<ImportedCylinderSideSO> SideB { get; set; }
        [DataMember]
        public string Location { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public KeyValueSO[] Features { get; set; }
        /// <summary>
        /// Starts as None, so a cylinder whose product id is never set reports no value.
        /// </summary>
        [DataMember]
        public Optional.Option<string> ProductId { get; set; } = Optional.Option.None<string>();
        [DataMember]
        public KeyValueSO[] AdditionalData { get; set; }
    }
}
