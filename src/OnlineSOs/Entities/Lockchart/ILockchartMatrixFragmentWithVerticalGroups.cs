/*
 * Lockchart matrix fragment exposing the group header items along its vertical axis.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
	public interface ILockchartMatrixFragmentWithVerticalGroups
	{
		IReadOnlyList<GroupLockchartHeaderItemDto> VerticalHeaderItems { get; }
	}
}
