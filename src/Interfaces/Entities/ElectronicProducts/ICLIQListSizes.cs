/*
 * Holds nine int maximum sizes for device lists and buffers, raises OnChanged, and supports array
 * conversion, Clone and CopyTo.
 */
using System.ComponentModel;

namespace Interfaces.Entities.ElectronicProducts
{
  public interface ICLIQListSizes
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    int LOTMaxSize { get; set; }
    int LOALMaxSize { get; set; }
    int NATMaxSize { get; set; }
    int FATMaxSize { get; set; }
    int ATBufferMaxSize { get; set; }
    int LOAKMaxSize { get; set; }
    int LOUKMaxSize { get; set; }
    int SysLogMaxSize { get; set; }
    int MaxTimeWindows { get; set; }
    #endregion

    /// <summary>
    /// ToArray and FromArray convert the nine sizes to and from an int array, whose element order
    /// the interface does not state.
    /// </summary>
    int[] ToArray();
    void FromArray(int[] listSizes);
    ICLIQListSizes Clone();
    void CopyTo(ICLIQListSizes target);
  }
}
