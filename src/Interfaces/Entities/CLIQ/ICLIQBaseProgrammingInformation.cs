/*
 * Holds the common programming state: mode, an optional timestamp, a Programmed flag and the
 * electronic product used. It raises OnChanged and supports Clone, CopyTo and Clear.
 */
using Interfaces.Entities.ElectronicProducts;
using System;
using System.ComponentModel;
using Types.Entities.CLIQ;

namespace Interfaces.Entities.CLIQ
{
  public interface ICLIQBaseProgrammingInformation
  {
    #region Events

    event PropertyChangedEventHandler OnChanged;
    #endregion

    #region Properties
    CLIQProgrammingMode ProgrammingMode { get; set; }
    /// <summary>
    /// ProgrammingDateTime is nullable, so it can have no value at all.
    /// </summary>
    DateTime? ProgrammingDateTime { get; set; }
    /// <summary>
    /// Programmed has no setter, so it cannot be assigned through this interface.
    /// </summary>
    bool Programmed { get; }
    /// <summary>
    /// The int is write-only and the IElectronicProduct is read-only, so callers can set the
    /// reference but cannot read the number back here.
    /// </summary>
    int Ref_IDElectronicProductUsed { set; }
    IElectronicProduct ElectronicProductUsed { get; }
    #endregion

    #region Methods
    ICLIQBaseProgrammingInformation Clone();
    void CopyTo(ICLIQBaseProgrammingInformation target);
    void Clear();
    #endregion
  }
}
