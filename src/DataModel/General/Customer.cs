using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Misc;
using DataModel.Misc;
using Utilities;

namespace DataModel.General
{
	/// <summary>
	/// Customer of an installation, with contact data and address. The address starts empty, not
	/// null.
	/// </summary>
	public class Customer : PropertyChangedNotifierSource, ICustomer
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private string _CustomerID;
		private string _DisplayName;
		private string _Email;
		private string _MobilePhone;
		private int _DCS_ID;
		private bool _PrivateEndUser;
		private IAddress _Address = new Address();
		private string _PrefixPhone;
		private int _RecordVersion;

		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public string CustomerID { get { return _CustomerID; } set { _CustomerID = value; Changed("CustomerID"); } }
		public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; Changed("DisplayName"); } }
		public string Email { get { return _Email; } set { _Email = value; Changed("Email"); } }
		public string MobilePhone { get { return _MobilePhone; } set { _MobilePhone = value; Changed("MobilePhone"); } }
		public int DCS_ID { get { return _DCS_ID; } set { _DCS_ID = value; Changed("DCS_ID"); } }
		public bool PrivateEndUser { get { return _PrivateEndUser; } set { _PrivateEndUser = value; Changed("PrivateEndUser"); } }
		public IAddress Address { get { return _Address; } set { _Address = value; Changed("Address"); } }
		public string PrefixPhone { get { return _PrefixPhone; } set { _PrefixPhone = value; Changed("PrefixPhone"); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }

		/// <summary>
		/// The copy gets its own address object.
		/// </summary>
		public ICustomer Clone()
		{
			ICustomer output = new Customer();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ICustomer target)
		{
			target.ID = ID;
			target.CustomerID = CustomerID;
			target.DisplayName = DisplayName;
			target.Email = Email;
			target.MobilePhone = MobilePhone;
			target.DCS_ID = DCS_ID;
			target.PrivateEndUser = PrivateEndUser;
			target.Address = Address?.Clone();
			target.PrefixPhone = PrefixPhone;
			target.RecordVersion = RecordVersion;
		}
	}
}
