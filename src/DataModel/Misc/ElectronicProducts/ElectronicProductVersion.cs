/*
 * Holds a three-part electronic product version (major, minor and stamp) with change notification.
 * Each setter ignores negative values but still raises Changed with the property name, so
 * assigning -1 leaves that part unchanged and notifies anyway. Clone and CopyTo carry all three
 * parts through those setters, and since the fields start at 0, a clone only ever holds
 * non-negative parts.
 */
using System.ComponentModel;
using Interfaces.Entities.Misc.ElectronicProducts;
using Utilities;

namespace DataModel.Misc.ElectronicProducts
{
	public class ElectronicProductVersion : PropertyChangedNotifierSource, IElectronicProductVersion
	{
		private int _Major;
		private int _Minor;
		private int _Stamp;


		#region IElectronicProductVersion methods

		public int Major
		{
			get { return _Major; }
			set { if(value >= 0) _Major = value; Changed("Major"); }
		}
		public int Minor
		{
			get { return _Minor; }
			set { if(value >= 0) _Minor = value; Changed("Minor"); }
		}
		public int Stamp
		{
			get { return _Stamp; }
			set { if(value >= 0) _Stamp = value; Changed("Stamp"); }
		}

		#endregion

		#region IChangeable methods

		/// <summary>
		/// Handlers subscribed through the interface are attached to PropertyChanged.
		/// </summary>
		event PropertyChangedEventHandler IElectronicProductVersion.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IElectronicProductVersion Clone()
		{
			ElectronicProductVersion output = new ElectronicProductVersion();

			((IElectronicProductVersion) output).Major = Major;
			((IElectronicProductVersion) output).Minor = Minor;
			((IElectronicProductVersion) output).Stamp = Stamp;

			return output;
		}
		
		public void CopyTo(IElectronicProductVersion target)
		{
			target.Major = Major;
			target.Minor = Minor;
			target.Stamp = Stamp;
		}

		#endregion
	}
}
