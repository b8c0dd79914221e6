/*
 * Declares an AA key record that combines the identifiable, copyable and lockable base contracts
 * with links to an installation, an assigned electronic product and a user, plus identity and
 * marking data, CLIQ identity and programming information, and an OnChanged event. Each link pairs
 * an int foreign key with a get-only relationship property.
 */
using System.ComponentModel;

using Interfaces.Entities.Base;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Installation;

using Types.Entities.General;
using Types.General;

namespace Interfaces.Entities.General
{
    public interface IAAKey : IEntitySimpleIdentifiable,
                               ICopyableEntity<IAAKey>,
                               ILockeableEntity
    {
        // Foreign keys.
        int Ref_IDInstallation { set; get; }

        // Relationships.
        IInstallation Installation { get; }

        // Identity.
        string Name { set; get; }
        string Marking { set; get; }
        string AlternativeMarking { set; get; }
        string Notes { set; get; }
        AACompanyCode AACompanyCode { set; get; }
        KeyType KeyType { get; set; }
        KeyMode KeyMode { get; set; }
        ICLIQIdentity CLIQIdentity { get; }
        bool Deleted { set; get; }
        ICLIQProgrammingInformation CLIQProgrammingInformation { get; set; }
        /// <summary>
        /// Set-only: the assigned product ID can be written but not read back, so readers go
        /// through ElectronicProductAssigned.
        /// </summary>
        int Ref_IDElectronicProductAssigned { set; }
        IElectronicProduct ElectronicProductAssigned { get; }
        bool Active { set; get; }
        int Ref_IDUser { set; get; }
        IUser User { get; }
        int RecordVersion { set; get; }

        // Events
        event PropertyChangedEventHandler OnChanged;

        // Methods.
        IAAKey Clone();
    }
}
