/*
 * Contract for a key group in a system: name, notes, group type with an applied flag, CLIQ
 * identity, deleted flag and record version, with Clone and OnChanged.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Interfaces.Entities.Base;
    using Interfaces.Entities.CLIQ;

    using Types.Entities.Systems;

    public interface IKeyGroup : IEntitySimpleIdentifiable, ICopyableEntity<IKeyGroup>, ILockeableEntity
    {
        int Ref_IDInstallation { get; }

        int IDSystem { get; }

        ISystem System { get; set; }

        string Name { get; set; }

        string Notes { get; set; }

        /// <summary>
        /// HasElectronicKeys and NumberOfElectronicKeys are separate, independently settable
        /// members of the contract.
        /// </summary>
        bool HasElectronicKeys { get; set; }

        int NumberOfElectronicKeys { get; set; }

        KeyGroupType KeyGroupType { get; set; }

        bool KeyGroupTypeApplied { get; set; }

        ICLIQIdentity CLIQIdentity { get; }

        bool Deleted { get; set; }

        int RecordVersion { get; set; }

        IKeyGroup Clone();

        event PropertyChangedEventHandler OnChanged;
    }
}
