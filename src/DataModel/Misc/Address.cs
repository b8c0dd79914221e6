using System.ComponentModel;
using Interfaces.Entities.Misc;
using Utilities;

namespace DataModel.Misc
{
	/// <summary>
	/// Postal address of a customer, a system or the company; every part may be empty.
	/// </summary>
	public class Address : PropertyChangedNotifierSource, IAddress
	{
		private string _Address1;
		private string _Address2;
		private string _City;
		private string _ZipCode;
		private string _State;
		private string _Country;

		public string Address1 { get { return _Address1; } set { _Address1 = value; Changed("Address1"); } }
		public string Address2 { get { return _Address2; } set { _Address2 = value; Changed("Address2"); } }
		public string City { get { return _City; } set { _City = value; Changed("City"); } }
		public string ZipCode { get { return _ZipCode; } set { _ZipCode = value; Changed("ZipCode"); } }
		public string State { get { return _State; } set { _State = value; Changed("State"); } }
		public string Country { get { return _Country; } set { _Country = value; Changed("Country"); } }

		event PropertyChangedEventHandler IAddress.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IAddress Clone()
		{
			IAddress output = new Address();
			CopyTo(output);
			return output;
		}

		public void CopyTo(IAddress target)
		{
			target.Address1 = Address1;
			target.Address2 = Address2;
			target.City = City;
			target.ZipCode = ZipCode;
			target.State = State;
			target.Country = Country;
		}
	}
}
