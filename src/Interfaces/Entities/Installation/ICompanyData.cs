/*
 * Declares an installation's company details: name, address, contact information, notes and a logo
 * as raw bytes, with an OnChanged event and Clone but no CopyTo. The installation is written
 * through a set-only ID and read through the get-only relationship.
 */
using System.ComponentModel;

using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;

namespace Interfaces.Entities.Installation
{
    public interface ICompanyData
    {
        // Foreign Keys.
        int Ref_IDInstallation { set; }

        // Relationships.
        IInstallation Installation { get; }

        // Identities.
        string CompanyName { set; get; }
        IAddress Address { set; get; }
        IContactInformation ContactInformation { set; get; }
        string Notes { set; get; }
        byte[] Logo { set; get; }

        // Events
        event PropertyChangedEventHandler OnChanged;

        // Methods
        ICompanyData Clone();
    }
}
