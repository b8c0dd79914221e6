/*
 * Import record of a system: program type, nullable time, and username, which defaults to an empty
 * string instead of null.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class SystemImportingInformationSO
  {
    [DataMember]
    public HistoricalProgramSOType ProgramType { get; set; }

    [DataMember]
    public DateTime? DateTime { get; set; }

    [DataMember]
    public String Username { get; set; } = string.Empty;

  }
}
