/*
 * Gives per-category firmware counts as plain integers, one member per category. No firmware
 * objects are included. A category the sender leaves alone reports zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Firmwares
{
    [DataContract]
    public class GetFirmwaresSummaryByTypeServerReply
    {
        /// <summary>
        /// These explicit zeros equal the int defaults. A reply deserialized without running this
        /// constructor still reads zero for any missing count.
        /// </summary>
        public GetFirmwaresSummaryByTypeServerReply()
        {
            ASIC2_SystemKeys = 0;
            ASIC2_Keys = 0;
            ASIC2_Cylinders = 0;
            WallPDs = 0;
            MobilePDs = 0;
        }

        [DataMember]
        public int ASIC2_SystemKeys { get; set; }

        [DataMember]
        public int ASIC2_Keys { get; set; }

        [DataMember]
        public int ASIC2_Cylinders { get; set; }

        [DataMember]
        public int WallPDs { get; set; }

        [DataMember]
        public int MobilePDs { get; set; }
    }
}
