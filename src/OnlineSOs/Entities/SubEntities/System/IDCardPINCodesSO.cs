/*
 * Data contract describing a PIN code list: its list ID, a position, how many codes and of what
 * length, a threshold, and the code strings, which start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.System
{
  [DataContract]
  public class IDCardPINCodesSO
  {
    [DataMember]
    public int PINCodeListID { get; set; }

    [DataMember]
    public int PINCodePosition { get; set; }

    [DataMember]
    public int NumPINCodes { get; set; }

    [DataMember]
    public int PINCodeLength { get; set; }

    [DataMember]
    public int Threshold { get; set; }
    
    [DataMember]
    public List<string> PINCodes { get; set; }
    
  }
}
