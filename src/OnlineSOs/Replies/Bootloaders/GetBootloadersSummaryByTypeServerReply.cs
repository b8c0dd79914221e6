using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Bootloaders
{
    /// <summary>
    /// Información de la respuesta del servidor para la obtención de un resumen de motores y controladores por
    /// clasificación del installation de la base de datos.
    /// </summary>
    [DataContract]
    public class GetBootloadersSummaryByTypeServerReply
    {
        /// <summary>
        /// The explicit zeros match the int defaults, so a deserialized reply, which skips this
        /// constructor, reads the same zeros.
        /// </summary>
        public GetBootloadersSummaryByTypeServerReply()
        {
            WallPDs = 0;
            MobilePDs = 0;
        }
        
        [DataMember] public int WallPDs { get; set; }
        [DataMember] public int MobilePDs { get; set; }
    }
}
