/*
 * Carries a board number and version, plus a flag for whether that version was checked.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    [DataContract]
    public class ElectronicProductBoardInfoSO
    {
        public ElectronicProductBoardInfoSO()
        {
        }

        [DataMember]
        public short Number;
        [DataMember]
        public short Version;
        /// <summary>
        /// Defaults to false until a check sets it.
        /// </summary>
        [DataMember]
        public bool BoardVersionChecked;
    }
}
