/*
 * How a system was created: which program type, a nullable time, which username, defaulting to an
 * empty string rather than null, and which installation ID.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;
using System;

namespace OnlineSOs.Entities.SubEntities.System
{

  [DataContract]
  public class SystemCreationInformationSO
  {
    [DataMember]
    public HistoricalProgramSOType ProgramType { get; set; }

    [DataMember]
    public DateTime? DateTime { get; set; }

    [DataMember]
    public String Username { get; set; } = string.Empty;

    [DataMember]
    public int IDInstallationCreated { get; set; }
  }
}
