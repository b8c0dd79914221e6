using System.ComponentModel;
using Interfaces.Entities.Systems;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// The counts of a system's cylinders, keys and programming devices.
	/// </summary>
	public class SystemStatistics : PropertyChangedNotifierSource, ISystemStatistics
	{
		private int _QtyCylinders;
		private int _QtySingleCylinders;
		private int _QtyDoubleCylinders;
		private int _QtyKeyGroups;
		private int _QtyElectronicKeys;
		private int _QtyCKeys;
		private int _QtyRemotePDs;
		private int _QtyWallPDs;
		private int _QtyMobilePDs;

		public int QtyCylinders { get { return _QtyCylinders; } set { _QtyCylinders = value; Changed("QtyCylinders"); } }
		public int QtySingleCylinders { get { return _QtySingleCylinders; } set { _QtySingleCylinders = value; Changed("QtySingleCylinders"); } }
		public int QtyDoubleCylinders { get { return _QtyDoubleCylinders; } set { _QtyDoubleCylinders = value; Changed("QtyDoubleCylinders"); } }
		public int QtyKeyGroups { get { return _QtyKeyGroups; } set { _QtyKeyGroups = value; Changed("QtyKeyGroups"); } }
		public int QtyElectronicKeys { get { return _QtyElectronicKeys; } set { _QtyElectronicKeys = value; Changed("QtyElectronicKeys"); } }
		public int QtyCKeys { get { return _QtyCKeys; } set { _QtyCKeys = value; Changed("QtyCKeys"); } }
		public int QtyRemotePDs { get { return _QtyRemotePDs; } set { _QtyRemotePDs = value; Changed("QtyRemotePDs"); } }
		public int QtyWallPDs { get { return _QtyWallPDs; } set { _QtyWallPDs = value; Changed("QtyWallPDs"); } }
		public int QtyMobilePDs { get { return _QtyMobilePDs; } set { _QtyMobilePDs = value; Changed("QtyMobilePDs"); } }

		event PropertyChangedEventHandler ISystemStatistics.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}
	}
}
