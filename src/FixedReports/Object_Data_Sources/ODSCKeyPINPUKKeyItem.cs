/*
 * Holds one row of the CKey PIN/PUK report as five read-write strings. BOCKeyPINPUKListReceipt
 * fills each row from one PIN/PUK list item.
 */
namespace FixedReports.Object_Data_Sources
{
	public class ODSCKeyPINPUKKeyItem
	{
		private string _Identity;
		private string _Name;
		private string _Mark;
		private string _PIN;
		private string _PUK;

		/// <summary>
		/// indentity is stored as Identity, in the "group.ID" form built by the caller; for
		/// example, group 3 and ID 17 give "3.17".
		/// </summary>
		public ODSCKeyPINPUKKeyItem(string indentity, string name, string mark, string pin, string puk)
		{
			_Identity = indentity;
			_Name = name;
			_Mark = mark;
			_PIN = pin;
			_PUK = puk;
		}

		public string Identity
		{
			get { return _Identity; }
			set { _Identity = value; }
		}
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public string Mark
		{
			get { return _Mark; }
			set { _Mark = value; }
		}
		public string PIN
		{
			get { return _PIN; }
			set { _PIN = value; }
		}
		public string PUK
		{
			get { return _PUK; }
			set { _PUK = value; }
		}
	}
}
