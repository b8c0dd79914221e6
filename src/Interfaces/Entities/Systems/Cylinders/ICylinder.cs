/*
 * Contract for a cylinder entity in a system. It covers identity, names and markings, creation
 * place, colour, lock type, model, location and installed status, plus two sides that each carry
 * their own programming data and a separate locking set for side B. Base interfaces make it
 * identifiable, copyable and lockable, and OnChanged provides property-change notification.
 */
using System.ComponentModel;

using Interfaces.Entities.Base;
using Interfaces.Entities.Misc;

using Types.Entities.Systems;

namespace Interfaces.Entities.Systems.Cylinders
{
    public interface ICylinder : IEntitySimpleIdentifiable, ICopyableEntity<ICylinder>, ILockeableEntity
    {
        int Ref_IDInstallation { get; }
        int Ref_IDSystem { get; }
        ISystem System { get; }

        string Name { get; set; }
        string SecondName { get; set; }
        string Marking { get; set; }
        string AlternativeMarking { get; set; }
        string Notes { get; set; }

        CylinderCreationPlace CreationPlace { get; set; }

        string Color { get; set; }
        string Locktype { get; set; }

        bool Broken { get; set; }

        CylinderInstalledStatus InstalledStatus { get; set; }

        string Location { get; set; }

        ICylinderSide ASide { get; set; }
        ICylinderSide BSide { get; set; }

        bool Deleted { get; set; }

        IEntityLockings LockingsSideB { get; set; }

        /// <summary>
        /// Both flags are read-only and derived by the implementation, so they cannot be set
        /// directly.
        /// </summary>
        bool IsSingleElectronic { get; }
        bool IsDoubleElectronic { get; }

        bool Replaced { get; set; }

        CylinderSidesType SidesType { get; set; }

        string Model { get; set; }

        int IDAux { get; set; }
        int RecordVersion { get; set; }

        string CatalogNr { get; set; }

        /// <summary>
        /// Nullable, so a cylinder can belong to no group.
        /// </summary>
        int? GroupId { get; set; }

        ICylinder Clone();

        bool AreCylindersEqual(ICylinder cylinder);

        event PropertyChangedEventHandler OnChanged;
    }
}
