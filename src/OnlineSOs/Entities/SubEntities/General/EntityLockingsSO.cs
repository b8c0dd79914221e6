/*
 * Data contract holding a single byte-sized Flags value; no bit meanings are defined here.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.General
{

  [DataContract]
  public class EntityLockingsSO
  {
    [DataMember]
    public byte Flags { get; set; }
  }
}
