/*
 * A country entry for phone numbers: two-letter ISO code, name and CountryCode string, with Clone,
 * CopyTo and an OnChanged event.
 */
using System.ComponentModel;

namespace Interfaces.Entities.Misc
{
    public interface IInternationalPhoneCode
    {
        /// <summary>
        /// As per ISO 3166, with two characters.
        /// </summary>
        string CountryISOCode { set; get; }
        string Name { set; get; }
        string CountryCode { set; get; }

        IInternationalPhoneCode Clone();
        void CopyTo(IInternationalPhoneCode target);

        event PropertyChangedEventHandler OnChanged;
    }
}
