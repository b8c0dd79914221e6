/*
 * Holds wafer data: a nullable Sort timestamp, a Lot string, and ushort number and coordinates. It
 * exposes a read-only IsInitialized flag, raises OnChanged, and supports Clone and CopyTo.
 */
using System;
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ.SubClasses
{
  public interface ICLIQWaferInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    DateTime? Sort { get; set; }
    string Lot { get; set; }
    ushort Number { get; set; }
    ushort CoordinateX { get; set; }
    ushort CoordinateY { get; set; }
    bool IsInitialized { get; }
    #endregion

    #region Methods
    ICLIQWaferInformation Clone();
    void CopyTo(ICLIQWaferInformation target);
    #endregion
  }
}
