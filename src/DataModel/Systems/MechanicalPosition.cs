using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems.Cylinders;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A mechanical position of a system with its own key marking counters. Installation and
	/// system are looked up by their ids when read; lockings and counters start empty, not null.
	/// </summary>
	public class MechanicalPosition : PropertyChangedNotifierSource, IMechanicalPosition
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private int _Ref_IDInstallation;
		private int _IDSystem;
		private string _Name;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private bool _HasMechanicalKeys;
		private bool _HasKeyGroups;
		private KeyCreationPlace _CreationPlace;
		private bool _Deleted;
		private int _IDAux;
		private int _RecordVersion;
		private IMechanicalPositionCounters _Counters = new MechanicalPositionCounters();
		private IEntityLockings _Lockings = new EntityLockings();

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; Changed(nameof(Installation)); } }
		public int Ref_IDSystem { set { IDSystem = value; } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public int IDSystem { get { return _IDSystem; } set { _IDSystem = value; Changed(nameof(IDSystem)); Changed(nameof(System)); } }
		public ISystem System => FindersFactory.CreateSystemFinder()(_Ref_IDInstallation, _IDSystem);
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed(nameof(Marking)); } }
		public string AlternativeMarking { get { return _AlternativeMarking; } set { _AlternativeMarking = value; Changed(nameof(AlternativeMarking)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public bool HasMechanicalKeys { get { return _HasMechanicalKeys; } set { _HasMechanicalKeys = value; Changed(nameof(HasMechanicalKeys)); } }
		public bool HasKeyGroups { get { return _HasKeyGroups; } set { _HasKeyGroups = value; Changed(nameof(HasKeyGroups)); } }
		public KeyCreationPlace CreationPlace { get { return _CreationPlace; } set { _CreationPlace = value; Changed(nameof(CreationPlace)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public IMechanicalPositionCounters Counters => _Counters;
		public int IDAux { get { return _IDAux; } set { _IDAux = value; Changed(nameof(IDAux)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed(nameof(Lockings)); } }

		event PropertyChangedEventHandler IMechanicalPosition.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IMechanicalPosition Clone()
		{
			IMechanicalPosition output = new MechanicalPosition();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Counters and lockings are copied into the target's own objects or new ones.
		/// </summary>
		public void CopyTo(IMechanicalPosition target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.IDSystem = IDSystem;
			target.Name = Name;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.HasMechanicalKeys = HasMechanicalKeys;
			target.HasKeyGroups = HasKeyGroups;
			target.CreationPlace = CreationPlace;
			target.Deleted = Deleted;
			Counters.CopyTo(target.Counters);
			target.IDAux = IDAux;
			target.RecordVersion = RecordVersion;
			target.Lockings = Lockings?.Clone();
		}

		/// <summary>
		/// Equal when every stored field is equal; lockings and counters are left out.
		/// </summary>
		public bool AreMechanicalPositionsEqual(IMechanicalPosition mechanicalPosition)
		{
			return mechanicalPosition != null
				&& ID == mechanicalPosition.ID
				&& IDSystem == mechanicalPosition.IDSystem
				&& Name == mechanicalPosition.Name
				&& Marking == mechanicalPosition.Marking
				&& AlternativeMarking == mechanicalPosition.AlternativeMarking
				&& Notes == mechanicalPosition.Notes
				&& HasMechanicalKeys == mechanicalPosition.HasMechanicalKeys
				&& HasKeyGroups == mechanicalPosition.HasKeyGroups
				&& CreationPlace == mechanicalPosition.CreationPlace
				&& Deleted == mechanicalPosition.Deleted
				&& IDAux == mechanicalPosition.IDAux
				&& RecordVersion == mechanicalPosition.RecordVersion;
		}
	}
}
