/*
 * Report model for one page of lockchart accesses, where each entry pairs a key and a cylinder
 * with their order ids and their side A and side B authorizations.
 */
using System.Collections.Generic;
using OnlineSOs.Misc.Systems;

namespace UIModel.Lockchart.Report
{
	public class AccessPage
	{
		public List<ChartAccess> Accesses { get; } = new List<ChartAccess>();
	}

	public class ChartAccess
	{
		public ChartKey Key { get; set; }
		public ChartCylinder Cylinder { get; set; }
		public int KeyOrderId { get; set; }
		public int CylinderOrderId { get; set; }
		public AuthorizationType AccessSideA { get; set; }
		public AuthorizationType? AccessSideB { get; set; }

		/// <summary>
		/// When AccessSideB is null this gives None, so callers get a value without a null check.
		/// </summary>
		public AuthorizationType AccessSideBOrNone => AccessSideB ?? AuthorizationType.None;
	}
}
