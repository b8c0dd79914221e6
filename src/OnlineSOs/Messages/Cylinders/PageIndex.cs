/*
 * Serializable page selector that holds either a requested zero-based page index or null, where
 * null means the last page.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Messages.Cylinders
{
	[DataContract]
	public struct PageIndex
		{
			[DataMember]
			private readonly int? _desiredIndexOrLast;

			public static PageIndex Last => new PageIndex();
			public static PageIndex From(int desiredIndex)
				=> new PageIndex(desiredIndex);

			private PageIndex(int desiredIndex)
			{
				this._desiredIndexOrLast = desiredIndex;
			}

			public int GetActualPageIndex(int countOfElements, int pageSize)
			{
				// Finds the last page index. For example, 25 elements with a page size of 10 gives
				// 24/10 = 2, and 0 elements gives 0. A pageSize of 0 throws DivideByZeroException.
				int lastIndex = Math.Max(countOfElements - 1, 0) / pageSize;
				// Null selects the last page; any other index is clamped to 0..lastIndex. With
				// lastIndex 2, a request for 5 becomes 2 and -1 becomes 0.
				return Math.Min(Math.Max(_desiredIndexOrLast ?? lastIndex, 0), lastIndex);
			}
		}
}
