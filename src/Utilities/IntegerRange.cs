/*
 * Holds a mutable pair of integer bounds and raises a change notification through the inherited
 * Changed helper whenever either bound is set.
 */
using Interfaces.Utils;

namespace Utilities
{
    public class IntegerRange : PropertyChangedNotifierSource, IIntegerRange
    {
        private int _From;
        private int _To;

        /// <summary>
        /// The constructor writes the fields directly, so no notifications fire and from is not
        /// checked against to.
        /// </summary>
        public IntegerRange(int from, int to)
        {
            _From = from;
            _To = to;
        }

        public int From
        {
            get { return _From; }
            set
            {
                _From = value;
                this.Changed("From");
            }
        }

        public int To
        {
            get { return _To; }
            set
            {
                _To = value;
                this.Changed("To");
            }
        }
    }
}
