/*
 * Holds firmware board data as small fixed-width numbers: byte codes and versions, plus ushort
 * flavor and stamp. It also carries a DownloadedStatus and a read-only IsInitialized flag, raises
 * OnChanged, and supports Clone and CopyTo.
 */
using System.ComponentModel;
using Types.Entities.CLIQ;

namespace Interfaces.Entities.CLIQ.SubClasses
{
  public interface ICLIQProgrammingFirmwareInformation
  {
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    CLIQProgrammingFirmwareDownloadedStatus DownloadedStatus { get; set; }
    byte BoardFCode { get; set; }
    byte BoardAACode { get; set; }
    ushort BoardFlavorCode { get; set; }
    byte BoardMajorVersion { get; set; }
    byte BoardMinorVersion { get; set; }
    ushort BoardStamp { get; set; }
    /// <summary>
    /// IsInitialized has no setter, so it cannot be assigned directly through this interface.
    /// </summary>
    bool IsInitialized { get; }
    #endregion

    #region Methods
    ICLIQProgrammingFirmwareInformation Clone();
    void CopyTo(ICLIQProgrammingFirmwareInformation target);
    #endregion
  }
}
