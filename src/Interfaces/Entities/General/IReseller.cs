/*
 * Declares a reseller record with identifiers, activation code, contact data, a record version and
 * a Guid, plus Clone and CopyTo; unlike ICustomer, it declares no change event.
 */
using System;
using System.ComponentModel;

using OnlineSOs.Enumerations.General;

namespace Interfaces.Entities.General
{
    public interface IReseller
    {
        int ID { set; get; }

        string ResellerID { set; get; }
        string ResellerNumber { set; get; }
        string DisplayName { set; get; }
        string ActivationCode { set; get; }
        string Email { set; get; }
        string MobilePhone { set; get; }
        string PrefixPhone { get; set; }
        int RecordVersion { set; get; }
        Guid Guid { set; get; }

        IReseller Clone();
        void CopyTo(IReseller target);
    }
}
