using System;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;

namespace DataModel.General
{
	/// <summary>
	/// A reseller record that installations refer to through Ref_IDReseller.
	/// </summary>
	public class Reseller : IReseller
	{
		public static IClassFactory ClassFactory { get; set; }

		public int ID { get; set; }
		public string ResellerID { get; set; }
		public string ResellerNumber { get; set; }
		public string DisplayName { get; set; }
		public string ActivationCode { get; set; }
		public string Email { get; set; }
		public string MobilePhone { get; set; }
		public string PrefixPhone { get; set; }
		public int RecordVersion { get; set; }
		public Guid Guid { get; set; }

		public IReseller Clone()
		{
			IReseller output = new Reseller();
			CopyTo(output);
			return output;
		}

		public void CopyTo(IReseller target)
		{
			target.ID = ID;
			target.ResellerID = ResellerID;
			target.ResellerNumber = ResellerNumber;
			target.DisplayName = DisplayName;
			target.ActivationCode = ActivationCode;
			target.Email = Email;
			target.MobilePhone = MobilePhone;
			target.PrefixPhone = PrefixPhone;
			target.RecordVersion = RecordVersion;
			target.Guid = Guid;
		}
	}
}
