/*
 * Contract for a mechanical key in a system. It holds installation and system references, names
 * and markings, creation place, lost, broken and deleted flags, an auxiliary ID and an OnChanged
 * event.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Base;

    using Types.Entities.Systems;

    public interface IMechanicalKey : IEntitySimpleIdentifiable, ICopyableEntity<IMechanicalKey>, ILockeableEntity
    {
        /// <summary>
        /// Set-only IDs; the linked installation and system are read through Installation and
        /// System.
        /// </summary>
        int Ref_IDInstallation { set; }
        int Ref_IDSystem { set; }
        Installation.IInstallation Installation { get; }
        int IDSystem { get; set; }
        ISystem System { get; }

        string Name { get; set; }
        string Marking { get; set; }
        string AlternativeMarking { get; set; }
        string Notes { get; set; }
        KeyCreationPlace CreationPlace { get; set; }

        bool Lost { get; set; }
        bool Broken { get; set; }

        bool Deleted { get; set; }

        int IDAux { get; set; }

        event PropertyChangedEventHandler OnChanged;
    }
}
