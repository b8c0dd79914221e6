/*
 * Per-user setup options holding one flag, LockchartFlipped, which defaults to false.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.SetupOptions
{
  [DataContract]
  public class UserSetupOptionsSO
  {
    public UserSetupOptionsSO()
    {
      LockchartFlipped = false;
    }

    [DataMember] public bool LockchartFlipped { get; set; }
  }
}
