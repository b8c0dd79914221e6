/*
 * Carries a group number and an ID across a data contract, with both left at 0 until they are set.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ
{
    [Serializable, DataContract]
    public class CLIQIdentitySO
    {
        public CLIQIdentitySO()
        {
        }

        [DataMember]
        public int Group;

        [DataMember]
        public int ID;
    }
}
