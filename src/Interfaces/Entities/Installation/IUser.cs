/*
 * Declares a user record tied to an installation and a key, holding name, type, image, contact
 * data, login and language state, a record version and a Guid, with Clone, CopyTo and an OnChanged
 * event.
 */
using System;
using System.ComponentModel;

using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;

using Types.Entities.Users;

namespace Interfaces.Entities.Installation
{
    public interface IUser
    {
        // Foreign keys.
        int Ref_IDInstallation { get; set; }

        // Relationships.
        IInstallation Installation { get; }

        // Identity.
        int ID { set; get; }
        string Username { set; get; }
        IPersonName Name { set; get; }
        UserType UserType { set; get; }
        byte[] Image { set; get; }
        IContactInformation ContactInformation { set; get; }
        bool Active { set; get; }
        bool Deleted { set; get; }
        bool LoggedIn { get; set; }
        string Notes { set; get; }
        string Language { set; get; }
        /// <summary>
        /// Readable and writable, unlike the set-only foreign keys in IFirmware; the Key
        /// relationship below resolves it to an IAAKey.
        /// </summary>
        int Ref_IDKey { set; get; }

        // Relationships.
        IAAKey Key { get; }

        int RecordVersion { set; get; }
        Guid Guid { set; get; }

        // Methods.
        IUser Clone();
        void CopyTo(IUser target);

        // Events.
        event PropertyChangedEventHandler OnChanged;
    }
}
