/*
 * Holds a Setup flag and a SetupDateTime, raises OnChanged, and supports Clone and CopyTo.
 */
using System;
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ
{
  public interface ILocalPDSetupInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion
    #region Properties
    bool Setup { get; set; }
    DateTime SetupDateTime { get; set; }
    #endregion

    #region Methods
    ILocalPDSetupInformation Clone();
    void CopyTo(ILocalPDSetupInformation target);
    #endregion
  }
}
