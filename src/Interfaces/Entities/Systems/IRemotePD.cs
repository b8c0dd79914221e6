/*
 * Contract for a remote PD in a system. It holds installation and system references, an assigned
 * electronic product, name, marking, label, notes and PD type, plus its CLIQ identity and
 * remote-PD programming information. It also has deleted and not-published flags, a catalog number
 * and a record version, with Clone and OnChanged.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Base;

    using CLIQ;

    using ElectronicProducts;

    using Types.Entities.CLIQ;

    public interface IRemotePD : IEntitySimpleIdentifiable, ICopyableEntity<IRemotePD>, ILockeableEntity
    {
        int Ref_IDInstallation { get; set; }

        Installation.IInstallation Installation { get; }

        int Ref_IDSystem { get; set; }
        
        int IDSystem { get; set; }

        ISystem System { get; }

        /// <summary>
        /// Write-only ID; the product itself is read through ElectronicProductAssigned.
        /// </summary>
        int Ref_IDElectronicProductAssigned { set; }

        IElectronicProduct ElectronicProductAssigned { get; }

        string Name { get; set; }

        string Marking { get; set; }

        string Label { get; set; }

        string Notes { get; set; }

        RemotePDType RemotePDType { get; set; }

        ICLIQIdentity CLIQIdentity { get; }  // RPT

        bool Deleted { get; set; }

        IRemotePDCLIQProgrammingInformation CLIQProgrammingInformation { get; set; }


        int RecordVersion { get; set; }

        bool NotPublished { get; set; }

        string CatalogNr { get; set; }

        IRemotePD Clone();

        event PropertyChangedEventHandler OnChanged;
    }
}
