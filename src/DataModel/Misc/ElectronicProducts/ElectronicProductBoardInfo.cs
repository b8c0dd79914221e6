/*
 * Holds a board number, a board version and a checked flag, and raises a property-change
 * notification on every setter call. Number and Version setters drop values outside their ranges
 * but still notify. Clone and CopyTo move all three values through the setters, so the same range
 * checks apply on the receiving object.
 */
using Interfaces.Entities.Misc.ElectronicProducts;
using System.ComponentModel;
using Utilities;



namespace DataModel.Misc.ElectronicProducts
{
    public class ElectronicProductBoardInfo : PropertyChangedNotifierSource, IElectronicProductBoardInfo
    {
        #region Variables

        private short _Number;

        private short _Version;

        private bool _BoardVersionChecked;

        #endregion
        #region Properties

        public short Number
        {
            get { return _Number; }

            set
            {
                // Only 0 to 255 is stored; for example, 300 or -1 keeps the previous number, yet
                // Changed still fires.
                if (value >= 0)
                {
                    if (value <= 255)
                    {
                        _Number = value;
                    }
                }

                Changed("Number");
            }
        }

        public short Version
        {
            get { return _Version; }

            set
            {
                // Only 97 to 122 is stored; any other value keeps the previous version and still
                // raises Changed.
                if (value >= 97)
                {
                    if (value <= 122)
                    {
                        _Version = value;
                    }
                }

                Changed("Version");
            }
        }

        public bool BoardVersionChecked
        {
            get { return _BoardVersionChecked; }
            set
            {
                _BoardVersionChecked = value;
                Changed("BoardVersionChecked");
            }
        }

        #endregion

        #region Interface: IElectronicProductBoardInfo

        event PropertyChangedEventHandler IElectronicProductBoardInfo.OnChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        /// <summary>
        /// Values pass through the new object's setters; a default Version of 0 is rejected there,
        /// but the clone's field starts at 0 anyway.
        /// </summary>
        public IElectronicProductBoardInfo Clone()
        {
            return new ElectronicProductBoardInfo
            {
                Number = Number,

                Version = Version,

                BoardVersionChecked = BoardVersionChecked
            };
        }

        /// <summary>
        /// Each assignment runs the target's setter and raises its notification; if this object's
        /// Version is still 0, the target keeps its own version.
        /// </summary>
        public void CopyTo(IElectronicProductBoardInfo target)
        {
            target.Number = Number;

            target.Version = Version;

            target.BoardVersionChecked = BoardVersionChecked;
        }

        #endregion
    }
}
