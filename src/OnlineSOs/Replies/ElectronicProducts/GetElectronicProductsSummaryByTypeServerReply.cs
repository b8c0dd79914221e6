/*
 * Reports how many electronic products exist in each category as separate integer counters, one
 * per serialized member. The reply holds only counts and no product data. A category the sender
 * never sets stays at zero.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.ElectronicProducts
{
    [DataContract]
    public class GetElectronicProductsSummaryByTypeServerReply
    {
        /// <summary>
        /// These zero assignments match the default value of int. A serializer that skips
        /// constructors still yields zero for any counter absent from the message.
        /// </summary>
        public GetElectronicProductsSummaryByTypeServerReply()
        {
            ASIC2_AAKeys = 0;
            ASIC2_CKeys = 0;
            ASIC2_NormalKeys = 0;
            ASIC2_DynamicKeys = 0;
            ASIC2_NormalLocks = 0;
            WallPDs = 0;
            MobilePDs = 0;
        }

        [DataMember]
        public int ASIC2_AAKeys { get; set; }

        [DataMember]
        public int ASIC2_CKeys { get; set; }

        [DataMember]
        public int ASIC2_NormalKeys { get; set; }

        [DataMember]
        public int ASIC2_DynamicKeys { get; set; }

        [DataMember]
        public int ASIC2_NormalLocks { get; set; }

        [DataMember]
        public int WallPDs { get; set; }

        [DataMember]
        public int MobilePDs { get; set; }
    }
}
