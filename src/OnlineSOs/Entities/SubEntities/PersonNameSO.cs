/*
 * Data contract splitting a name into Titulation, first, middle, surname and suffix strings;
 * UserSO's constructor creates one.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities
{
    [DataContract]
    public class PersonNameSO
    {
      [DataMember] public String Titulation;
      [DataMember] public String FirstName;
      [DataMember] public String MiddleName;
      [DataMember] public String Surname;
      [DataMember] public String Suffix;
    }
}
