using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.Programming;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class CLIQBaseProgrammingInformationSO
    {
        /// <summary>
        /// The derived programming contracts inherit these fields. A new field added here goes out
        /// with each of them.
        /// </summary>
        public CLIQBaseProgrammingInformationSO()
        {
        }

        /// <summary>
        /// Modo actual de la programación
        /// </summary>
        [DataMember]
        public CLIQProgrammingModeSO ProgrammingMode;

        /// <summary>
        /// Fecha-Hora actual de la electrónica en la programación
        /// </summary>
        [DataMember]
        public DateTime? ProgrammingDateTime;

        /// <summary>
        /// ID del producto electrónico que ha programado el firmware
        /// </summary>
        [DataMember]
        public int IDElectronicProductUsed;
    }
}
