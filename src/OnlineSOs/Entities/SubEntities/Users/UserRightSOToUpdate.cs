/*
 * Request item naming one right by IDRight and the new value to store for it, as a string.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.Users
{
  [DataContract]
  public class UserRightSOToUpdate
  {
    [DataMember]
    public int IDRight { get; set; }

    [DataMember]
    public string NewValue { get; set; }
  }
}
