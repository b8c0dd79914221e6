/*
 * Declares a customer record with contact data, an address and a record version; it inherits
 * INotifyPropertyChanged, so changes surface through PropertyChanged rather than through an
 * OnChanged event as in the other entities here.
 */
using System.ComponentModel;

using Interfaces.Entities.Misc;

namespace Interfaces.Entities.General
{
    public interface ICustomer : INotifyPropertyChanged
    {
        int ID { set; get; }

        string CustomerID { set; get; }
        string DisplayName { set; get; }
        string Email { set; get; }
        string MobilePhone { set; get; }

        /// <summary>
        /// DCS Server Identifier.
        /// </summary>
        int DCS_ID { set; get; }
        bool PrivateEndUser { set; get; }
        IAddress Address { get; set; }

        string PrefixPhone { get; set; }
        int RecordVersion { set; get; }

        ICustomer Clone();
        void CopyTo(ICustomer target);
    }
}
