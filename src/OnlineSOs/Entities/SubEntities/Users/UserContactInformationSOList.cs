/*
 * Serializable wrapper around a list of contact items; the list is not created here, so it stays
 * null until assigned.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.SubEntities;
using Optional;
using OnlineSOs.Enumerations.Users;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Entities.SubEntities.Users
{
  [DataContract]
  public class UserContactInformationSOList
  {
    [DataMember]
    public List<UserContactInformationItemSO> UserContactInformationsList { get; set; }
  }
}
