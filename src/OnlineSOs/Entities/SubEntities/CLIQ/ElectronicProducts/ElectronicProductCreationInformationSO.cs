/*
 * Records how an electronic product was created, by which user and when.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    [DataContract]
    public class ElectronicProductCreationInformationSO
    {
        public ElectronicProductCreationInformationSO()
        {
        }

        [DataMember]
        public ElectronicProductCreationModeSO Mode;

        [DataMember]
        public string Username;

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateTime;
    }
}
