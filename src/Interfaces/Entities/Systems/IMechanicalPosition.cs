/*
 * Contract for a mechanical position in a system. It holds references, names and markings, flags
 * for whether it has mechanical keys or key groups, creation place and a deleted flag. It also
 * carries a counters object, an auxiliary ID and a record version, with Clone, an equality check
 * and OnChanged.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Base;

    using Installation;

    using Types.Entities.Systems;

    public interface IMechanicalPosition : IEntitySimpleIdentifiable, ICopyableEntity<IMechanicalPosition>, ILockeableEntity
    {
        int Ref_IDInstallation { set; }
        int Ref_IDSystem { set; }
        IInstallation Installation { get; }
        int IDSystem { get; set; } 
        ISystem System { get; }

        string Name { get; set; }
        string Marking { get; set; }
        string AlternativeMarking { get; set; }
        string Notes { get; set; }

        bool HasMechanicalKeys { get; set; }
        bool HasKeyGroups { get; set; }
        KeyCreationPlace CreationPlace { get; set; }
        bool Deleted { get; set; }

        /// <summary>
        /// Read-only here; it supplies the next mechanical key marking through
        /// IMechanicalPositionCounters.
        /// </summary>
        IMechanicalPositionCounters Counters { get; }

        int IDAux { get; set; }
        int RecordVersion { get; set; }


        IMechanicalPosition Clone();

        bool AreMechanicalPositionsEqual(IMechanicalPosition mechanicalPosition);

        event PropertyChangedEventHandler OnChanged;
    }
}
