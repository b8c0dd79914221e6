/*
 * Builds the single PIN code sheet item from an ISystemIDCard entity that the class factory
 * generates. It copies the system number, the ID card number, the list ID as text and the first
 * two PIN code entries.
 */
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Types.FixedReports;
using FixedReports.Object_Data_Sources;

namespace FixedReports.Business_Objects
{
	public class BOPINCodesReceipt
	{
		public static IClassFactory ClassFactory;

		public BOPINCodesReceipt()
		{
		}

		public ODSPINCodesCodeItem GetPINCodesSheet() {

			Interfaces.Entities.Systems.ISystemIDCard systemIDCard = ClassFactory.Entities.GenerateEntity<Interfaces.Entities.Systems.ISystemIDCard>();

			return new ODSPINCodesCodeItem() {

				SystemCYMENEX = systemIDCard.SystemNo,
				IDCard = systemIDCard.IDCardNo,
				NumPage = systemIDCard.PINCodes.PINCodeListID.ToString(),
				PINCodesColumn1 = systemIDCard.PINCodes.PINCodes[0],
				PINCodesColumn2 = systemIDCard.PINCodes.PINCodes[1]
			};
		}
	}
}
