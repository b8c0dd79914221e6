using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.ElectronicKeys
{
    /// <summary>
    /// Información de respuesta del servidor para las llaves por programar.
    /// </summary>
    [DataContract]
    public class GetCKeysToProgramServerReply
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="GetCKeysToProgramServerReply"/>.
        /// </summary>
        public GetCKeysToProgramServerReply()
        {
            // The dictionary is keyed by an int ID with a string value, and each ID occurs once.
            // The constructor is skipped on deserialization.
            CKeysToProgram = new Dictionary<int, string>();
        }

        /// <summary>
        /// Llaves a programar.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> CKeysToProgram { get; set; }
    }
}
