/*
 * Holds the counts of new, updated and ignored products from an electronic-product import, plus a
 * Done flag. The members are public fields but are still serialized as DataMembers. Neither
 * constructor sets Done, so it starts false.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class ImportElectronicProductsStatisticsSO
    {
        [DataMember]
        public bool Done;
        [DataMember]
        public int News;
        [DataMember]
        public int Updated;
        [DataMember]
        public int Ignored;

        public ImportElectronicProductsStatisticsSO()
        {
            News = 0;
            Updated = 0;
            Ignored = 0;
        }

        public ImportElectronicProductsStatisticsSO(int news, int updated, int ignored)
        {
            News = news;
            Updated = updated;
            Ignored = ignored;
        }
    }
}
