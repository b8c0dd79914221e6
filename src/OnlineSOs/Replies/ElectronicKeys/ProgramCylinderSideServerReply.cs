using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.Programming;

namespace OnlineSOs.Replies.ElectronicKeys
{
    [DataContract]
    public class ProgramCylinderSideServerReply
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ProgramCylinderSideServerReply" />.
        /// </summary>
        public ProgramCylinderSideServerReply()
        {
            Cylinder = new CylinderSO();
            // A is only the constructed default. On deserialization the constructor is skipped,
            // and a missing Side takes the enum's zero value.
            Side = ProgrammingCylinderSideSO.A;
        }

        /// <summary>
        /// Cilindro completo enviado por el servidor
        /// </summary>
        [DataMember]
        public CylinderSO Cylinder { get; set; }
        
        /// <summary>
        /// Lado del cilindro generado
        /// </summary>
        [DataMember]
        public ProgrammingCylinderSideSO Side { get; set; }
    }
}
