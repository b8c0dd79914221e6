/*
 * Serializable user record: identity by installation and ID plus a Guid, username, name parts,
 * type, contact items, image, status flags, notes, language and key ID. The constructor creates
 * the name object, an empty image and an empty contact list, so these can be read or appended to
 * on a new user while the strings stay null. The contract attribute is written fully qualified and
 * acts as DataContract.
 */
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Entities.SubEntities.Users;
using OnlineSOs.Enumerations.Users;

namespace OnlineSOs.Entities
{

  [global::System.Runtime.Serialization.DataContractAttribute()]
  public class UserSO
  {
    public UserSO()
    {
      PersonName = new PersonNameSO();
      Image = new byte[0];
      ContactInformationItems = new List<UserContactInformationItemSO>();
    }

    /// <summary>
    /// Has no initializer, so it starts at 0 here, unlike SystemSO's RecordVersion, which starts at
    /// 1.
    /// </summary>
    [DataMember]
    public int RecordVersion;

    [DataMember]
    public Guid Guid;

    [DataMember]
    public bool HasReadEULA;

    [DataMember]
    public int IDInstallation { get; set; }

    [DataMember]
    public int ID { get; set; }

    [DataMember]
    public string Username { get; set; }

    [DataMember]
    public PersonNameSO PersonName { get; set; }

    [DataMember]
    public UserSOType UserType { get; set; }

    [DataMember]
    public List<UserContactInformationItemSO> ContactInformationItems { get; set; }

    [DataMember]
    public byte[] Image { get; set; }

    [DataMember]
    public bool Active { get; set; }

    [DataMember]
    public bool Deleted { get; set; }

    [DataMember]
    public bool LoggedIn { get; set; }

    [DataMember]
    public string Notes { get; set; }

    [DataMember]
    public string Language { get; set; }

    [DataMember]
    public int IDKey { get; set; }

    [DataMember]
    public bool StopProcessing { get; set; }
  }
}
