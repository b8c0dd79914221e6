using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems.CLIQ;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A key group of a system. The installation and system ids come from the system it belongs
	/// to; the identity and lockings start empty, not null.
	/// </summary>
	public class KeyGroup : PropertyChangedNotifierSource, IKeyGroup
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private ISystem _System;
		private string _Name;
		private string _Notes;
		private bool _HasElectronicKeys;
		private int _NumberOfElectronicKeys;
		private KeyGroupType _KeyGroupType;
		private bool _KeyGroupTypeApplied;
		private readonly CLIQIdentity _CLIQIdentity = new CLIQIdentity();
		private bool _Deleted;
		private int _RecordVersion;
		private IEntityLockings _Lockings = new EntityLockings();

		public KeyGroup(ISystem system)
		{
			_System = system;
		}

		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public int Ref_IDInstallation => _System?.Ref_IDInstallation ?? 0;
		public int IDSystem => _System?.ID ?? 0;
		public ISystem System { get { return _System; } set { _System = value; Changed("System"); } }
		public string Name { get { return _Name; } set { _Name = value; Changed("Name"); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed("Notes"); } }
		public bool HasElectronicKeys { get { return _HasElectronicKeys; } set { _HasElectronicKeys = value; Changed("HasElectronicKeys"); } }
		public int NumberOfElectronicKeys { get { return _NumberOfElectronicKeys; } set { _NumberOfElectronicKeys = value; Changed("NumberOfElectronicKeys"); } }
		public KeyGroupType KeyGroupType { get { return _KeyGroupType; } set { _KeyGroupType = value; Changed("KeyGroupType"); } }
		public bool KeyGroupTypeApplied { get { return _KeyGroupTypeApplied; } set { _KeyGroupTypeApplied = value; Changed("KeyGroupTypeApplied"); } }
		public ICLIQIdentity CLIQIdentity => _CLIQIdentity;
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed("Deleted"); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed("Lockings"); } }

		event PropertyChangedEventHandler IKeyGroup.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IKeyGroup Clone()
		{
			IKeyGroup output = new KeyGroup(_System);
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The target keeps its own system; identity and lockings are copied into new objects.
		/// </summary>
		public void CopyTo(IKeyGroup target)
		{
			target.ID = ID;
			target.Name = Name;
			target.Notes = Notes;
			target.HasElectronicKeys = HasElectronicKeys;
			target.NumberOfElectronicKeys = NumberOfElectronicKeys;
			target.KeyGroupType = KeyGroupType;
			target.KeyGroupTypeApplied = KeyGroupTypeApplied;
			CLIQIdentity.CopyTo(target.CLIQIdentity);
			target.Deleted = Deleted;
			target.RecordVersion = RecordVersion;
			target.Lockings = Lockings?.Clone();
		}
	}
}
