/*
 * Contract for an electronic key in a system. It links to an installation, a mechanical position
 * and a key group, and holds names, markings, key type, CLIQ identity and programming data,
 * daylight saving time settings and an assigned electronic product. It is identifiable, copyable
 * and lockable, with Clone and OnChanged.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Interfaces.Entities.Base;
    using Interfaces.Entities.CLIQ;
    using Interfaces.Entities.ElectronicProducts;

    using Types.Entities.Systems;

    public interface IElectronicKey : IEntitySimpleIdentifiable, ICopyableEntity<IElectronicKey>, ILockeableEntity
    {
        int Ref_IDInstallation { get; }

        /// <summary>
        /// Write-only ID; the linked position is read through MechanicalPosition.
        /// </summary>
        int Ref_IDMechanicalPosition { set; }

        int Ref_IDKeyGroup { get; set; }

        int IDSystem { get; }

        ISystem System { get; set; }

        IMechanicalPosition MechanicalPosition { get; }

        string Name { get; set; }

        string Marking { get; set; }

        string AlternativeMarking { get; set; }

        string Notes { get; set; }

        /// <summary>
        /// Typed as KeyGroupType, the same enum that IKeyGroup uses for its own type.
        /// </summary>
        KeyGroupType ElectronicKeyType { get; set; }

        ICLIQIdentity CLIQIdentity { get; }

        bool Deleted { get; set; }

        ICLIQProgrammingInformation CLIQProgrammingInformation { get; set; }

        IDaylightSavingTimeInformation DaylightSavingTimeInformation { get; set; }

        int Ref_IDElectronicProductAssigned { set; }
        IElectronicProduct ElectronicProductAssigned { get; }

        bool Replaced { get; set; }

        int RecordVersion { get; set; }

        event PropertyChangedEventHandler OnChanged;

        bool ForCLIQConnect { get; set; }

        bool NotPublished { get; set; }

        string CatalogNr { get; set; }

        IElectronicKey Clone();
    }
}
