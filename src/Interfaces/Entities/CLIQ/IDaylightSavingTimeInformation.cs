/*
 * Holds a StartDateTime and EndDateTime pair, raises OnChanged, and supports Clone and CopyTo. The
 * interface does not require the start to come before the end.
 */
using System;
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ
{
  public interface IDaylightSavingTimeInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    DateTime StartDateTime { get; set; }
    DateTime EndDateTime { get; set; }
    #endregion

    #region Methods
    IDaylightSavingTimeInformation Clone();
    void CopyTo(IDaylightSavingTimeInformation target);
    #endregion
  }
}
