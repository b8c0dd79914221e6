/*
 * Data contract pairing an integer Code with a Brand string, exchanged as one serialized unit.
 */
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class BrandingCodeSO
  {
    [DataMember]
    public int Code;

    [DataMember]
    public string Brand;
  }
}
