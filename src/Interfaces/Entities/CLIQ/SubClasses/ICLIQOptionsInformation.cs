/*
 * Holds the AAOptions and COptions as settable byte arrays, raises OnChanged, and supports Clone
 * and CopyTo.
 */
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ.SubClasses
{
  public interface ICLIQOptionsInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    byte[] AAOptions { get; set; }
    byte[] COptions { get; set; }
    #endregion

    #region Methods
    ICLIQOptionsInformation Clone();
    void CopyTo(ICLIQOptionsInformation target);
    #endregion
  }
}
