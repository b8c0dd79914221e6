/*
 * Extends the base programming information with an int SerialNumber and four read-only detail
 * objects: hardware, firmware, wafer and options.
 */
using Interfaces.Entities.CLIQ.SubClasses;
namespace Interfaces.Entities.CLIQ
{
  public interface ICLIQProgrammingInformation : ICLIQBaseProgrammingInformation
  {
    #region Properties
    int SerialNumber { get; set; }
    ICLIQProgrammingHardwareInformation HardwareInformation { get; }
    ICLIQProgrammingFirmwareInformation FirmwareInformation { get; }
    ICLIQWaferInformation WaferInformation { get; }
    ICLIQOptionsInformation OptionsInformation { get; }
    #endregion

    #region Methods

    /// <summary>
    /// Clone redeclares the base Clone with the derived return type and hides it, and CopyTo adds
    /// an overload for the derived type, so an implementing class must provide both versions of
    /// each.
    /// </summary>
    ICLIQProgrammingInformation Clone();
    void CopyTo(ICLIQProgrammingInformation target);

    #endregion
  }
}
