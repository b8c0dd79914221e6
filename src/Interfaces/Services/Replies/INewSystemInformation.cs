/*
 * Collects the data for a new system: its type, project, branding code, CLIQ Go cylinder limit,
 * image bytes, notes and creation timestamp. It also holds a postal address and time zone, plus
 * identifiers tying it to an ID card, a customer number and the installation it was created in.
 */
using System;
using Types.Entities.Systems;

namespace Interfaces.Services.Replies
{
    public interface INewSystemInformation
    {
        SystemType SystemType { get; set; }

        string Project { get; set; }

        int BrandingCode { get; set; }

        int MaxNumberOfCLIQGoCylinders { get; set; }

        byte[] Image { get; set; }

        string Notes { get; set; }

        DateTime CreationInformationDateTime { get; set; }

        string Address1 { get; set; }

        string Address2 { get; set; }

        string City { get; set; }

        string ZipCode { get; set; }

        string State { get; set; }

        string Country { get; set; }

        /// <summary>
        /// The time zone is a separate string; the creation DateTime beside it carries no zone name
        /// of its own.
        /// </summary>
        string TimeZone { get; set; }

        string SystemCYMENEX { get; set; }

        string IDCard { get; set; }

        int IDInstallationCreated { get; set; }

        string CustomerNumber { get; set; }
    }
}
