/*
 * Postal address as six strings, two address lines, city, zip code, state and country, with Clone,
 * CopyTo and an OnChanged event.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc
{
    public interface IAddress
    {
        // Fields.
        string Address1 { set; get; }
        string Address2 { set; get; }
        string City { set; get; }
        string ZipCode { set; get; }
        string State { set; get; }
        string Country { set; get; }

        // Methods.
        IAddress Clone();
        void CopyTo(IAddress target);

        // Events.
        event PropertyChangedEventHandler OnChanged;
    }
}
