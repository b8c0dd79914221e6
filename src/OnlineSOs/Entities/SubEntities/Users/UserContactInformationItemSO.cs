/*
 * One contact entry of a user: a typed enumeration value plus name, value, prefix code and a
 * string Guid. The constructor sets every string to empty and the type to Unknown, so a newly
 * built item carries no nulls and can be compared or saved without checks.
 */
using System;
using OnlineSOs.Entities.SubEntities;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Users;
using Optional;

namespace OnlineSOs.Entities.SubEntities.Users
{
  [DataContract]
  public class UserContactInformationItemSO // MUST MATCH "OnlineWebSOs.Server.DataAccess\Assembler\OnlineWebSOsSqlAssembler.cs: RowToUser"
  {
    public UserContactInformationItemSO()
    {
      Name = "";
      Value = "";
      PrefixCode = "";
      Guid = "";
      Type = UserContactInformationItemSOType.Unknown;
    }   

    [DataMember] public UserContactInformationItemSOType Type { get; set; }
    [DataMember] public String Name { get; set; }

    [DataMember] public String Value { get; set; } // MUST MATCH "OnlineWebSOs.Server.DataAccess\Assembler\OnlineWebSOsSqlAssembler.cs: RowToUser"
    [DataMember] public String PrefixCode { get; set; }
    /// <summary>
    /// Held as a string, unlike the Guid-typed field on UserSO.
    /// </summary>
    [DataMember] public String Guid { get; set; }  // MUST MATCH "OnlineWebSOs.Server.DataAccess\Assembler\OnlineWebSOsSqlAssembler.cs: RowToUser"
  }
}
