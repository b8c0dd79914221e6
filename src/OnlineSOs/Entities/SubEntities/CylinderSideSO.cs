/*
 * Serializable data contract for one side of a cylinder: its side type, length, CLIQ identity,
 * CLIQ programming information and an assigned electronic product ID. The constructor creates both
 * nested CLIQ objects, so a newly built side can be read straight away by the extension
 * predicates, which dereference them without checks.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.Cylinders;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities
{
  [DataContract]
  public class CylinderSideSO
  {
    public CylinderSideSO()
    {
      CLIQIdentity = new CLIQIdentitySO();
      CLIQProgrammingInformation = new CLIQProgrammingInformationSO();
    }


    [DataMember] public CylinderSideTypeSO SideType;
    [DataMember] public string Length;
    [DataMember] public CLIQIdentitySO CLIQIdentity;
    [DataMember] public CLIQProgrammingInformationSO CLIQProgrammingInformation;
    [DataMember] public int IDElectronicProductAssigned;

    // !!!! Do not add anymore fields to this class. Use "GowCylinderViewSO" when in "View" state

  }


}
