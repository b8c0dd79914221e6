using System;
using System.ComponentModel;

using CLIQAPI.Types.PD;

using Interfaces.Entities.Installation;


namespace Interfaces.Entities.ElectronicProducts
{
    /// <summary>
    /// Connection and read settings of a programming device, bound to one installation.
    /// </summary>
    public interface IProgrammingDeviceOptions
    {
        // Identity.
        // CLIQAPILocalPDReadOptions was not present in the PD version 0.1
        byte PDVersion { set; get; }
        DateTime PDDateTime { set; get; }
        int ID { set; get; }
        /// <summary>
        /// May stay unset when PDVersion is 0.1, because that device version lacks these options.
        /// </summary>
        CLIQAPILocalPDReadOptions CLIQAPILocalPDReadOptions { set; get; }
        int CommSpeed { set; get; }
        int CommPort { set; get; }
        /// <summary>
        /// Not persisted. It tells whether ReadPD succeeded during this session.
        /// </summary>
        bool Readed { set; get; }       // On memory only.

        // Foreign keys.
        int Ref_IDInstallation { set; }

        // Relationships.
        IInstallation Installation { get; }

        // Additionals.
        bool ReadPD();

        // Methods.
        IProgrammingDeviceOptions Clone();
        void CopyTo(IProgrammingDeviceOptions target);


        // Events
        // Can be triggerred by deleting a PD too.
        event PropertyChangedEventHandler OnChanged;
    }
}
