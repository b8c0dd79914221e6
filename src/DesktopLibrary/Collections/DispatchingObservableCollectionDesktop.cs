/*
 * Wraps ObservableCollection so that changes and change notifications run on the dispatcher
 * captured at construction, letting worker threads modify a collection that bound views observe.
 * Add, Remove, RemoveAt, Clear and the indexer setter go through DoDispatchedAction, which runs
 * inline on the dispatcher thread and otherwise blocks on Invoke. Notifications can be paused and
 * resumed, and AddRange bulk-loads with a single Reset event. A separate MoveNext/Current/Reset
 * cursor shares the _ValidEnumerator flag, which the changing members clear.
 */
using Interfaces.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace DesktopLibrary.Collections 
{
    public class DispatchingObservableCollectionDesktop<T> : ObservableCollection<T>, IDispatchingObservableCollection<T>
    {
        private System.Windows.Threading.Dispatcher _CurrentDispatcher;
        /// <summary>
        /// One-based cursor position: after the first MoveNext it is 1 and Current reads element 0.
        /// </summary>
        private int _EnumeratorPointer;
        /// <summary>
        /// Cleared by Add, Remove, RemoveAt, Clear and AddRange; MoveNext and Reset throw while it
        /// is false, and only GetEnumerator sets it back to true.
        /// </summary>
        private bool _ValidEnumerator = true;
        /// <summary>
        /// While false, OnCollectionChanged and OnPropertyChanged discard events instead of queuing
        /// them.
        /// </summary>
        private bool _DoNotifications = true;

        public DispatchingObservableCollectionDesktop()
        {
            if (System.Windows.Application.Current == null)
            {
                _CurrentDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            }
            else
            {
                _CurrentDispatcher = System.Windows.Application.Current.Dispatcher;
            }
        }


        /// <summary>
        /// On the dispatcher thread the action runs immediately; from another thread the caller
        /// waits at DataBind priority until the action has finished, so the collection is already
        /// updated when these methods return.
        /// </summary>
        private void DoDispatchedAction(Action action)
        {
            if (_CurrentDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                //Not all calls can be async. Search for an Invoke call to keep sync.
                _CurrentDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.DataBind, action);
            }
        }


        /// <summary>
        /// These members hide rather than override the base ones, so calls made through an
        /// ObservableCollection&lt;T&gt; or IList reference do not go through DoDispatchedAction.
        /// </summary>
        public new void Clear()
        {
            DoDispatchedAction(() => base.Clear());
            // The flag is cleared after the change, so an active MoveNext loop throws on its next
            // step.
            _ValidEnumerator = false;
        }

        public new void Add(T item)
        {
            DoDispatchedAction(() => base.Add(item));
            _ValidEnumerator = false;
        }

        public new void Remove(T item)
        {
            DoDispatchedAction(() => base.Remove(item));
            _ValidEnumerator = false;
        }

        public new void RemoveAt(int index)
        {
            DoDispatchedAction(() => base.RemoveAt(index));
            _ValidEnumerator = false;
        }

        public new int Count => base.Count;

        public new T this[int index]
        {
            // The getter reads directly on the calling thread, and the setter does not clear
            // _ValidEnumerator.
            get { return base[index]; }
            set { DoDispatchedAction(() => base[index] = value); }
        }

        /// <summary>
        /// IndexOf matches by equality, so the element returned is the stored one, which may be a
        /// different instance equal to item; default(T) is returned when nothing matches.
        /// </summary>
        public T Get(T item)
        {
            int i = base.IndexOf(item);

            if (i == -1)
            {
                return default(T);
            }
                

            return this[i];
        }

        public List<T> OrderBy<Key>(Func<T, Key> keySelector)
        {
            // Sorts into a new List, so later changes to the collection do not affect the result.
            return Enumerable.OrderBy(this, keySelector).ToList();
        }


        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_DoNotifications)
            {
                // Events raised during a pause are lost; ResumeNotifications makes up for them
                // with a single Reset.
                DoDispatchedAction(() => base.OnCollectionChanged(e));
            }        
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_DoNotifications)
            {
                DoDispatchedAction(() => base.OnPropertyChanged(e));
            }         
        }

        #region Custom Enumerator
        public new IEnumerator<T> GetEnumerator()
        {
            // Besides returning the base enumerator, this re-arms the custom cursor at position 0.
            _ValidEnumerator = true;
            _EnumeratorPointer = 0;
            return base.GetEnumerator();
        }

        public void Reset()
        {
            if (_ValidEnumerator == false)
                throw new InvalidOperationException();
            _EnumeratorPointer = 0;
        }

        /// <summary>
        /// Reads base[_EnumeratorPointer - 1] after MoveNext, since the pointer is one ahead of a
        /// zero-based index.
        /// </summary>
        public T Current => this[_EnumeratorPointer - 1];

        /// <summary>
        /// Example with Count 2: the pointer goes 0→1 (true, Current is element 0), 1→2 (true,
        /// element 1), then 2→3 (false).
        /// </summary>
        public bool MoveNext()
        {
            if (_ValidEnumerator == false)
                throw new InvalidOperationException();

            _EnumeratorPointer +=1;
            if (_EnumeratorPointer > this.Count)
                return false;
            else
                return true;
        }
        #endregion

        public void AddRange(IEnumerable<T> items)
        {
            _ValidEnumerator = false;
            DoDispatchedAction(() => { foreach(T item in items)
            {
                // Items are added to the inner list directly, so no per-item notifications are
                // raised; the add runs on the dispatcher thread.
                this.Items.Add(item);
            } });

            // These go through OnPropertyChanged, so they are dropped while notifications are
            // paused.
            DoDispatchedAction(() => OnPropertyChanged(new PropertyChangedEventArgs("Count")));
            DoDispatchedAction(() => OnPropertyChanged(new PropertyChangedEventArgs("Item[]")));
            // A single Reset event covers all added items at once; the event is raised only while
            // notifications are not paused.
            DoDispatchedAction(() => OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)));
        }

        /// <summary>
        /// From here until ResumeNotifications, no CollectionChanged or PropertyChanged events are
        /// raised.
        /// </summary>
        public void PauseNotifications()
        {
            _DoNotifications = false;
        }

        public void ResumeNotifications()
        {
            _DoNotifications = true;
            // Count, Item[] and Reset tell listeners to re-read the whole collection, covering any
            // changes made during the pause.
            DoDispatchedAction(() => OnPropertyChanged(new PropertyChangedEventArgs("Count")));
            DoDispatchedAction(() => OnPropertyChanged(new PropertyChangedEventArgs("Item[]")));
            DoDispatchedAction(() => OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)));
        }

    }
}
