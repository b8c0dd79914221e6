/*
 * Turns a PIN/PUK list service object into a new data-model list item by copying its identity
 * group, identity ID, key marking, key name, PIN and PUK unchanged.
 */
using OnlineSOs.Entities;
using DataModel.Misc;
using Interfaces.FixedReports;

namespace OnlineSOUtils.Conversions
{
	public static class PINPUKSOConversions
	{
		public static IPinPukListItem PinPukListItemSOToPinPukListItem(PinPukListItemSO itemSO)
		{
            return new PinPukListItem()
            {
                CLIQIdentityGroup = itemSO.CLIQIdentityGroup,
                CLIQIdentityID = itemSO.CLIQIdentityID,
                KeyMarking = itemSO.KeyMarking,
                KeyName = itemSO.KeyName,
                PIN = itemSO.PIN,
                PUK = itemSO.PUK
            };
		}
	}
}
