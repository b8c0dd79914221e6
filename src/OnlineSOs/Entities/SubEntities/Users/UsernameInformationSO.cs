/*
 * Small user reference of installation ID, user ID and username; the constructor sets zeros and an
 * empty username so nothing starts null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.Users
{
  [DataContract]
  public class UsernameInformationSO
  {
    public UsernameInformationSO()
    {
      IDInstallation = 0;
      ID = 0;
      Username = "";
    }

    [DataMember] public int IDInstallation { get; set; }
    [DataMember] public int ID { get; set; }
    [DataMember] public string Username { get; set; }
  }
}
