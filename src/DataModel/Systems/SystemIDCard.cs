using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.MagneticCards;
using Types.Entities.Systems;

namespace DataModel.Systems
{
	/// <summary>
	/// The ID card of a system: its number, status and PIN codes.
	/// </summary>
	public class SystemIDCard : ISystemIDCard
	{
		public static IClassFactory ClassFactory { get; set; }

		public string SystemNo { get; set; }
		public string IDCardNo { get; set; }
		public IDCardStatus IDCardStatus { get; set; }
		public IIDCardPINCodes PINCodes { get; set; }

		public ISystemIDCard Clone()
		{
			ISystemIDCard output = new SystemIDCard();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The PIN codes are shared, not copied.
		/// </summary>
		public void CopyTo(ISystemIDCard target)
		{
			target.SystemNo = SystemNo;
			target.IDCardNo = IDCardNo;
			target.IDCardStatus = IDCardStatus;
			target.PINCodes = PINCodes;
		}
	}
}
