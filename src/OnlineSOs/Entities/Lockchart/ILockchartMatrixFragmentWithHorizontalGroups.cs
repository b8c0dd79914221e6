/*
 * Lockchart matrix fragment exposing the group header items along its horizontal axis.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
	public interface ILockchartMatrixFragmentWithHorizontalGroups
	{
		IReadOnlyList<GroupLockchartHeaderItemDto> HorizontalHeaderItems { get; }
	}
}
