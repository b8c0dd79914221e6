/*
 * Read-only message bundling a direction flag, a list of nodes, a first loaded item and a record
 * count. Each value is set once in the constructor.
 */
using Interfaces.Managers;
using System.Collections.Generic;

namespace Messages.LoadOnDemand
{
    public class PopulateCWMKeyAccessesMessage : IMessageBase
    {
        private List<object> _Nodes;
        private int _RecordsToLoad;
        private bool _MoveDown;
        private object _FirstItemLoaded;

        /// <summary>
        /// The parameter order differs from the field order, so callers must follow this signature.
        /// No value is checked, so a null list or a zero or negative count passes straight through.
        /// </summary>
        public PopulateCWMKeyAccessesMessage(bool moveDown, List<object> nodes, object firstItemLoaded, int recordsToLoad)
        {
            _Nodes = nodes;
            _FirstItemLoaded = firstItemLoaded;
            _RecordsToLoad = recordsToLoad;
            _MoveDown = moveDown;
        }

        public object FirstItemLoaded
        {
            get
            {
                return _FirstItemLoaded;
            }
        }

        public List<object> Nodes
        {
            get
            {
                return _Nodes;
            }
        }

        public int RecordsToLoad
        {
            get
            {
                return _RecordsToLoad;
            }
        }

        public bool MoveDown
        {
            get
            {
                return _MoveDown;
            }
        }
    }
}
