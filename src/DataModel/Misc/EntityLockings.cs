using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Types.Entities.Misc;
using Utilities;

namespace DataModel.Misc
{
	/// <summary>
	/// Lock flags of an entity. The system sets Calculated, Programmed, Exported and Manually; the
	/// user can tell the object to ignore them (ManuallyIgnored), which unlocks it while the flags
	/// stay. The hand-out flags record the key's history and are never ignored.
	/// </summary>
	public class EntityLockings : PropertyChangedNotifierSource, IEntityLockings
	{
		public static IClassFactory ClassFactory { get; set; }

		private bool _CurrentlyHandOut;
		private bool _HistoricalHandOut;
		private bool _Calculated;
		private bool _Programmed;
		private bool _Exported;
		private bool _Manually;
		private bool _ManuallyIgnored;

		public bool CurrentlyHandOut { get { return _CurrentlyHandOut; } set { _CurrentlyHandOut = value; Changed("CurrentlyHandOut"); } }
		public bool HistoricalHandOut { get { return _HistoricalHandOut; } set { _HistoricalHandOut = value; Changed("HistoricalHandOut"); } }
		public bool Calculated { get { return _Calculated; } set { _Calculated = value; Changed("Calculated"); } }
		public bool Programmed { get { return _Programmed; } set { _Programmed = value; Changed("Programmed"); } }
		public bool Exported { get { return _Exported; } set { _Exported = value; Changed("Exported"); } }
		public bool Manually { get { return _Manually; } set { _Manually = value; Changed("Manually"); } }
		public bool ManuallyIgnored { get { return _ManuallyIgnored; } set { _ManuallyIgnored = value; Changed("ManuallyIgnored"); } }

		/// <summary>
		/// Locked while a system flag is set and the object does not ignore it.
		/// </summary>
		public bool Locked => !ManuallyIgnored && (Calculated || Programmed || Exported || Manually);

		/// <summary>
		/// Calculated 1, Programmed 2, Exported 4, Manually 8, ManuallyIgnored 16, CurrentlyHandOut
		/// 32 and HistoricalHandOut 64, the packing the transceivers use.
		/// </summary>
		public byte Flags =>
			(byte)((Calculated ? 0x01 : 0) | (Programmed ? 0x02 : 0) | (Exported ? 0x04 : 0) | (Manually ? 0x08 : 0) |
			       (ManuallyIgnored ? 0x10 : 0) | (CurrentlyHandOut ? 0x20 : 0) | (HistoricalHandOut ? 0x40 : 0));

		event PropertyChangedEventHandler IEntityLockings.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		/// <summary>
		/// A system flag locks only while the object does not ignore it; a hand-out flag always
		/// counts.
		/// </summary>
		public bool IsFlagLockedBySystemAndObject(EntityLockingsType type)
		{
			switch (type)
			{
				case EntityLockingsType.Calculated: return Calculated && !ManuallyIgnored;
				case EntityLockingsType.Programmed: return Programmed && !ManuallyIgnored;
				case EntityLockingsType.Exported: return Exported && !ManuallyIgnored;
				case EntityLockingsType.Manually: return Manually && !ManuallyIgnored;
				case EntityLockingsType.ManuallyIgnored: return ManuallyIgnored;
				case EntityLockingsType.CurrentlyHandOut: return CurrentlyHandOut;
				case EntityLockingsType.HistoricalHandOut: return HistoricalHandOut;
				default: return false;
			}
		}

		/// <summary>
		/// True when the object carries any lock flag, ignored or not: such an object has left a
		/// trace (it was programmed, exported or handed out) and is kept when deleted.
		/// </summary>
		public bool HasFlagsLockedByObject()
		{
			return Calculated || Programmed || Exported || Manually || CurrentlyHandOut || HistoricalHandOut;
		}

		public bool AreLockingsEqual(IEntityLockings lockings)
		{
			return lockings != null && lockings.Flags == Flags;
		}

		public IEntityLockings Clone()
		{
			IEntityLockings output = new EntityLockings();
			CopyTo(output);
			return output;
		}

		public void CopyTo(IEntityLockings target)
		{
			target.CurrentlyHandOut = CurrentlyHandOut;
			target.HistoricalHandOut = HistoricalHandOut;
			target.Calculated = Calculated;
			target.Programmed = Programmed;
			target.Exported = Exported;
			target.Manually = Manually;
			target.ManuallyIgnored = ManuallyIgnored;
		}
	}
}
