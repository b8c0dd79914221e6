/*
 * Copies the privacy policy from a service-object EULA item into a new data-model item, setting
 * only that property, and returns it through its interface.
 */
using DataModel.Misc;
using Interfaces.Entities.Misc;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
	public static class EULAManagementSOConversions
	{
		public static IEULAManagementItem EULAManagementItemSOToEULAManagementItem(EULAManagementItemSO eULAManagementItemSO)
		{
			var eULAManagementItem = new EULAManagementItem()
			{
				PrivacyPolicy = eULAManagementItemSO.PrivacyPolicy
			};

			return eULAManagementItem;
		}
	}
}
