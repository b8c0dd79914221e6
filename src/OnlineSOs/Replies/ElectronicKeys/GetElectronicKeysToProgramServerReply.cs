using System.Collections.Generic;
using System.Runtime.Serialization;
using Types.Programming;

namespace OnlineSOs.Replies.ElectronicKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la las llaves electrónicas a programar.
    /// </summary>
    [DataContract]
    public class GetElectronicKeysToProgramServerReply
    {
        /// <summary>
        /// The serializer sets this private readonly field by reflection. SortedSet needs
        /// comparable ProgrammingElectronicKey items and keeps items that compare equal only once.
        /// </summary>
        [DataMember] private readonly SortedSet<ProgrammingElectronicKey> _electronicKeysToProgram = new SortedSet<ProgrammingElectronicKey>();

        public SortedSet<ProgrammingElectronicKey> ElectronicKeysToProgram => _electronicKeysToProgram;
    }
}
