using System.ComponentModel;
using DataModel.Misc;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A mechanical key of a system. Installation and system are looked up by their ids when read;
	/// the lockings start empty, not null.
	/// </summary>
	public class MechanicalKey : PropertyChangedNotifierSource, IMechanicalKey
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private int _Ref_IDInstallation;
		private int _IDSystem;
		private string _Name;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private KeyCreationPlace _CreationPlace;
		private bool _Lost;
		private bool _Broken;
		private bool _Deleted;
		private int _IDAux;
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
		public KeyCreationPlace CreationPlace { get { return _CreationPlace; } set { _CreationPlace = value; Changed(nameof(CreationPlace)); } }
		public bool Lost { get { return _Lost; } set { _Lost = value; Changed(nameof(Lost)); } }
		public bool Broken { get { return _Broken; } set { _Broken = value; Changed(nameof(Broken)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public int IDAux { get { return _IDAux; } set { _IDAux = value; Changed(nameof(IDAux)); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed(nameof(Lockings)); } }

		event PropertyChangedEventHandler IMechanicalKey.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		/// <summary>
		/// The lockings are copied into a new object.
		/// </summary>
		public void CopyTo(IMechanicalKey target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.IDSystem = IDSystem;
			target.Name = Name;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.CreationPlace = CreationPlace;
			target.Lost = Lost;
			target.Broken = Broken;
			target.Deleted = Deleted;
			target.IDAux = IDAux;
			target.Lockings = Lockings?.Clone();
		}
	}
}
