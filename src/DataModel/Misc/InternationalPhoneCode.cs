using System.ComponentModel;
using Interfaces.Entities.Misc;
using Utilities;

namespace DataModel.Misc
{
    /// <summary>
    /// A country's calling code with its ISO code and display name.
    /// </summary>
    public class InternationalPhoneCode : PropertyChangedNotifierSource, IInternationalPhoneCode
    {
        private string _CountryISOCode = "";
        private string _Name = "";
        private string _CountryCode = "";

        public string CountryISOCode
        {
            get { return _CountryISOCode; }
            set { _CountryISOCode = value; Changed("CountryISOCode"); }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; Changed("Name"); }
        }

        public string CountryCode
        {
            get { return _CountryCode; }
            set { _CountryCode = value; Changed("CountryCode"); }
        }

        public IInternationalPhoneCode Clone()
        {
            IInternationalPhoneCode code = new InternationalPhoneCode();
            CopyTo(code);
            return code;
        }

        public void CopyTo(IInternationalPhoneCode target)
        {
            target.CountryISOCode = CountryISOCode;
            target.Name = Name;
            target.CountryCode = CountryCode;
        }

        event PropertyChangedEventHandler IInternationalPhoneCode.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }
    }
}
