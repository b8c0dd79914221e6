/*
 * Wraps a jagged array of authorization items as an ILockchartAuthorizationItemDtoCollection,
 * giving lookup by two indexes and flat enumeration row by row, all of _array[0] first, then
 * _array[1], and so on.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OnlineSOs.Entities.Lockchart
{
    public class ArrayLockchartAuthorizationItemDtoCollection : ILockchartAuthorizationItemDtoCollection
    {
        private readonly LockchartAuthorizationItemDto[][] _array;

        public ArrayLockchartAuthorizationItemDtoCollection(LockchartAuthorizationItemDto[][] array)
        {
            _array = array;
        }

        /// <summary>
        /// Indexes the outer array with x and the row with y; rows may differ in length, and an
        /// index past either bound throws IndexOutOfRangeException.
        /// </summary>
        public LockchartAuthorizationItemDto Get(int x, int y)
        {
            return _array[x][y];
        }

        public IEnumerator<LockchartAuthorizationItemDto> GetEnumerator()
        {
            return _array.SelectMany(authorizations => authorizations).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
