/*
 * Carries two counts, WallPD and MobilePD, as a plain settable data holder.
 */
using Interfaces.Entities.Systems.Summaries;

namespace UIModel.Systems.Summaries
{
	public class RemotePDsSummaryByType : IRemotePDsSummaryByType
	{
		public int WallPD { get; set; }
		public int MobilePD { get; set; }
	}
}
