using System;
using System.ComponentModel;
using Interfaces.Entities.CLIQ.SubClasses;
using Utilities;

namespace DataModel.Misc.CLIQ.SubClasses
{
    /// <summary>
    /// Where the element's chip was cut: wafer sort date, lot, wafer number and position on the
    /// wafer. It counts as filled in once the sort date or the lot is known.
    /// </summary>
    public class CLIQWaferInformation : PropertyChangedNotifierSource, ICLIQWaferInformation
    {
        private DateTime? _Sort;
        private string _Lot;
        private ushort _Number;
        private ushort _CoordinateX;
        private ushort _CoordinateY;

        public DateTime? Sort { get { return _Sort; } set { _Sort = value; Changed("Sort"); } }
        public string Lot { get { return _Lot; } set { _Lot = value; Changed("Lot"); } }
        public ushort Number { get { return _Number; } set { _Number = value; Changed("Number"); } }
        public ushort CoordinateX { get { return _CoordinateX; } set { _CoordinateX = value; Changed("CoordinateX"); } }
        public ushort CoordinateY { get { return _CoordinateY; } set { _CoordinateY = value; Changed("CoordinateY"); } }

        public bool IsInitialized => _Sort.HasValue || !string.IsNullOrEmpty(_Lot);

        event PropertyChangedEventHandler ICLIQWaferInformation.OnChanged
        {
            add { this.PropertyChanged += value; }
            remove { this.PropertyChanged -= value; }
        }

        public ICLIQWaferInformation Clone()
        {
            ICLIQWaferInformation output = new CLIQWaferInformation();
            CopyTo(output);
            return output;
        }

        public void CopyTo(ICLIQWaferInformation target)
        {
            target.Sort = Sort;
            target.Lot = Lot;
            target.Number = Number;
            target.CoordinateX = CoordinateX;
            target.CoordinateY = CoordinateY;
        }
    }
}
