/*
 * One side of a cylinder: its side type, its length as text, CLIQ identity and programming
 * information, the assigned electronic product ID and a read-only IsProgrammed flag. It offers
 * Clone, CopyTo and an OnChanged event.
 */
using System.ComponentModel;

using Interfaces.Entities.CLIQ;

using Types.Entities.CLIQ;
using Types.Entities.Systems;

namespace Interfaces.Entities.Systems.Cylinders
{
    public interface ICylinderSide
    {
        CylinderSideType SideType { get; set; }
        string Length { get; set; }

        ICLIQIdentity CLIQIdentity { get; set; }
        ICLIQProgrammingInformation CLIQProgrammingInformation { get; set; }

        int Ref_IDElectronicProductAssigned { get; set; } 

        ICylinderSide Clone();
        void CopyTo(ICylinderSide target);
        event PropertyChangedEventHandler OnChanged;
        bool IsProgrammed { get; }
    }
}
