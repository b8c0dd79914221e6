/*
 * Contract for a local PD in a system. It holds installation and system references, name, label,
 * notes, PD type, a deleted flag, lockings and setup information, with Clone and OnChanged.
 */
namespace Interfaces.Entities.Systems
{
    using System.ComponentModel;

    using Base;

    using CLIQ;

    using Installation;
    using Misc;

    using Types.Entities.CLIQ;

    public interface ILocalPD : IEntitySimpleIdentifiable, ICopyableEntity<ILocalPD>
    {
        /// <summary>
        /// Set-only references; the installation and system objects are read through Installation
        /// and System.
        /// </summary>
        int Ref_IDInstallation { set; }
       
        int Ref_IDSystem { set; }
        
        IInstallation Installation { get; }
       
        int IDSystem { get; set; }
       
        ISystem System { get; }
        
        string Name { get; set; }

        string Label { get; set; }

        string Notes { get; set; }

        LocalPDType LocalPDType { get; set; }

        bool Deleted { get; set; }

        IEntityLockings Lockings { get; }

        ILocalPDSetupInformation SetupInformation { get; }

        ILocalPD Clone();

        event PropertyChangedEventHandler OnChanged;
    }
}
