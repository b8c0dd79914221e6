/*
 * Gives each instance a random IDList between 1 and Int32.MaxValue - 1, drawn once in the
 * constructor from one Random shared by all instances.
 */
using System;
using Interfaces.UI.Lists;
using Utilities;

namespace UIModel.Lists
{
    public class BaseListItems : PropertyChangedNotifierSource, IBaseListItems
    {
        private static readonly Random SharedRandom = new Random();
        private static readonly object SharedRandomLock = new object();

        private int _IDList;

        public BaseListItems()
        {
            // The lock stops concurrent constructors from using the shared Random at the same
            // time.
            lock (SharedRandomLock)
            {
                _IDList = SharedRandom.Next(1, Int32.MaxValue);
            }
        }

        #region 
        public virtual int IDList
        {
            get
            {
                return _IDList;
            }
        }
        #endregion

    }
}
