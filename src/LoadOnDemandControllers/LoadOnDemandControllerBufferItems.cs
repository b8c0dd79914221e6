/*
 * Wraps a dispatching observable collection, created through the class factory on first use, with
 * add, remove, clear, count and one-based item access.
 */
namespace LoadOnDemandControllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Interfaces.ClassFactory;
    using Interfaces.Collections;
    using Interfaces.LoadOnDemanController;

    using Utilities;

    public class LoadOnDemandControllerBufferItems<T> : PropertyChangedNotifierSource, ILoadOnDemandControllerBufferItems<T>
    {
        private IDispatchingObservableCollection<T> _BufferItems;

        private IClassFactory _ClassFactory;

        public LoadOnDemandControllerBufferItems(IClassFactory classfactory)
        {
            this._ClassFactory = classfactory;
        }

        private IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        /// <summary>
        /// Creates the collection lazily; the setter replaces it and raises a change notification
        /// named BufferItems.
        /// </summary>
        private IDispatchingObservableCollection<T> BufferItems
        {
            get
            {
                if (this._BufferItems == null)
                {
                    this._BufferItems = this.ClassFactory.General.Collections.GenerateDispatchingObservableCollection<T>();
                }

                return this._BufferItems;
            }

            set
            {
                this._BufferItems = value;
                this.Changed("BufferItems");
            }
        }

        public void AddItem(T item)
        {
            this.BufferItems.Add(item);
        }

        public void Clear()
        {
            this.BufferItems.Clear();
        }

        public int Count()
        {
            return this.BufferItems.Count();
        }

        /// <summary>
        /// The index is one-based: 1 returns the first element, while 0, negatives or values past
        /// Count return default(T) instead of throwing. For example, with three items GetItem(3)
        /// returns the element at position 2 and GetItem(4) returns default.
        /// </summary>
        public T GetItem(int index)
        {
            if (index <= 0)
            {
                return default(T);
            }

            if (index > this.Count())
            {
                return default(T);
            }

            return this.BufferItems[index - 1];
        }

        /// <summary>
        /// Returns the backing field without creating it, so it is null until another member has
        /// touched BufferItems.
        /// </summary>
        public IDispatchingObservableCollection<T> Items
        {
            get
            {
                return this._BufferItems;
            }
        }

        public void RemoveItem(T item)
        {
            this.BufferItems.Remove(item);
        }
    }
}
