/*
 * Extension predicates that decide whether a cylinder side counts as programmed and whether it may
 * be published; CanBePublished builds on IsProgrammed.
 */
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.Cylinders;

namespace OnlineSOs.Entities.SubEntities
{
  public static class CylinderSideSoExtensions
  {
    /// <summary>
    /// True only for an Electronic side whose CLIQ ID and Group are both above zero and whose mode
    /// is Functional; needs CLIQIdentity and CLIQProgrammingInformation set.
    /// </summary>
    public static bool IsProgrammed(this CylinderSideSO side)
      =>  side.SideType == CylinderSideTypeSO.Electronic &&
          side.CLIQIdentity.ID > 0 &&
          side.CLIQIdentity.Group > 0 &&
          side.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingModeSO.Functional; // A just created cylinder with ID & Group, can't have "Locked" programming mode, but.... !!

    /// <summary>
    /// Keyless and mechanical sides pass whatever their CLIQ data; an electronic side passes only
    /// through IsProgrammed.
    /// </summary>
    public static bool CanBePublished(this CylinderSideSO side)
      => side.IsProgrammed() ||
         side.SideType == CylinderSideTypeSO.KeyLess ||
         side.SideType == CylinderSideTypeSO.Mechanical;
  }
}
