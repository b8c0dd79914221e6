/*
 * Carries wafer details across a data contract: a sort time, a lot string, a number and X/Y
 * positions.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [DataContract]
    public class CLIQWaferInformationSO
    {
        public CLIQWaferInformationSO()
        {
        }

        /// <summary>
        /// Nullable, so it stays null until a sort time is assigned.
        /// </summary>
        [DataMember]
        public DateTime? Sort;

        [DataMember]
        public string Lot;

        [DataMember]
        public ushort Number;

        [DataMember]
        public ushort CoordinateX;

        [DataMember]
        public ushort CoordinateY;
    }
}
