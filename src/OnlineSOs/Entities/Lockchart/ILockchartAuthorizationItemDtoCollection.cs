/*
 * Lockchart authorization items, enumerable and retrievable by x and y position.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
	public interface ILockchartAuthorizationItemDtoCollection :
		IEnumerable<LockchartAuthorizationItemDto>
	{
		LockchartAuthorizationItemDto Get(int x, int y);
	}
}
