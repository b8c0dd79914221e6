using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.CKeys
{
    /// <summary>
    /// Información de respuesta del servidor para la programación de la CKey
    /// </summary>
    [DataContract]
	public class ProgramCKeyServerReply
	{
		public ProgramCKeyServerReply()
		{
            // Deserialized replies skip this and hold whatever CKey was sent, possibly null.
            CKey = new CKeySO();
		}

		[DataMember] public CKeySO CKey { get; set; }
	}
}
