/*
 * Declares an installation record: identity, type, company code, master flag, reseller link, Guid
 * and record version, with Clone, Copyto and an OnChanged event. The reseller is set by its int ID
 * and read back as an object through the get-only Reseller relationship.
 */
using System;
using System.ComponentModel;

using Interfaces.Entities.General;

using Types.General;

namespace Interfaces.Entities.Installation
{
    public interface IInstallation
    {
        // Identity.
        int ID { set; get; }
        string Name { set; get; }
        string Notes { set; get; }
        InstallationType InstallationType { set; get; }
        AACompanyCode AACompanyCode { set; get; }
        bool IsMaster { set; get; }
        int Ref_IDReseller { set; get; }
        bool Active { set; get; }
        int RecordVersion { set; get; }
        Guid Guid { set; get; }

        // Methods.
        IInstallation Clone();

        // Relationships.
        IReseller Reseller { get; }

        // Events.
        event PropertyChangedEventHandler OnChanged;

        // Methods.
        void Copyto(IInstallation target);
    }
}
