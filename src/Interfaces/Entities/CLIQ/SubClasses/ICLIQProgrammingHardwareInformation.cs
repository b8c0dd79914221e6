/*
 * Holds an int CompVersion, a nullable BoardDateStamp and a read-only IsInitialized flag, raises
 * OnChanged, and supports Clone and CopyTo.
 */
using System;
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ.SubClasses
{
  public interface ICLIQProgrammingHardwareInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    int CompVersion { get; set; }
    DateTime? BoardDateStamp { get; set; }
    bool IsInitialized { get; }
    #endregion

    #region Methods
    ICLIQProgrammingHardwareInformation Clone();
    void CopyTo(ICLIQProgrammingHardwareInformation target);
    #endregion
  }
}
