/*
 * Carries two option byte arrays across a data contract.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class CLIQOptionsInformationSO
    {
        public CLIQOptionsInformationSO()
        {
            // Both arrays start as eight zero bytes.
            AAOptions = new byte[8];
            COptions = new byte[8];
        }

        [DataMember]
        public byte[] AAOptions;

        [DataMember]
        public byte[] COptions;
    }
}
