/*
 * Contract for a CKey entity in a system. It holds installation and system references, names and
 * markings, key type, CLIQ identity and programming data, and an assigned electronic product. It
 * also carries deleted, active, not-published and CLIQ Connect flags, a catalog number and a
 * record version. It is identifiable, copyable and lockable, with Clone and OnChanged.
 */
using System.ComponentModel;

using Interfaces.Entities.Base;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Installation;

using Types.Entities.Systems;

namespace Interfaces.Entities.Systems
{
    public interface ICKey : IEntitySimpleIdentifiable, ICopyableEntity<ICKey>, ILockeableEntity
    {
        int Ref_IDInstallation { get; set; }
        int Ref_IDSystem { get; set; }
        IInstallation Installation { get; }

        int IDSystem { get; set; }
        ISystem System { get; }

        string Name { get; set; }
        string Marking { get; set; }
        string AlternativeMarking { get; set; }
        string Notes { get; set; }

        CKeyType CKeyType { get; set; }

        ICLIQIdentity CLIQIdentity { get; }

        bool Deleted { get; set; }
        bool Active { get; set; }

        ICLIQProgrammingInformation CLIQProgrammingInformation { get; set; }

        /// <summary>
        /// Write-only: the product is assigned by its ID and read back as an object through
        /// ElectronicProductAssigned.
        /// </summary>
        int Ref_IDElectronicProductAssigned { set; }
        IElectronicProduct ElectronicProductAssigned { get; }

        int RecordVersion { get; set; }

        event PropertyChangedEventHandler OnChanged;

        bool ForCLIQConnect { get; set; }

        bool NotPublished { get; set; }

        string CatalogNr { get; set; }

        ICKey Clone();
    }
}
