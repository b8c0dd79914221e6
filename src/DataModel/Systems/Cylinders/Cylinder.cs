using System.ComponentModel;
using DataModel.Misc;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems.Cylinders
{
	/// <summary>
	/// A cylinder of the system it is built with, with its two sides. A change inside a side is
	/// told as a change of that side and of the electronic flags; both lockings start empty, not null.
	/// </summary>
	public class Cylinder : PropertyChangedNotifierSource, ICylinder
	{
		public static IClassFactory ClassFactory { get; set; }

		private readonly ISystem _System;
		private int _ID;
		private string _Name;
		private string _SecondName;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private CylinderCreationPlace _CreationPlace;
		private string _Color;
		private string _Locktype;
		private bool _Broken;
		private CylinderInstalledStatus _InstalledStatus;
		private string _Location;
		private ICylinderSide _ASide;
		private ICylinderSide _BSide;
		private bool _Deleted;
		private IEntityLockings _Lockings = new EntityLockings();
		private IEntityLockings _LockingsSideB = new EntityLockings();
		private bool _Replaced;
		private CylinderSidesType _SidesType;
		private string _Model;
		private int _IDAux;
		private int _RecordVersion;
		private string _CatalogNr;
		private int? _GroupId;

		public Cylinder(ISystem system)
		{
			_System = system;
		}

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation => _System?.Ref_IDInstallation ?? 0;
		public int Ref_IDSystem => _System?.ID ?? 0;
		public ISystem System => _System;
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string SecondName { get { return _SecondName; } set { _SecondName = value; Changed(nameof(SecondName)); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed(nameof(Marking)); } }
		public string AlternativeMarking { get { return _AlternativeMarking; } set { _AlternativeMarking = value; Changed(nameof(AlternativeMarking)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public CylinderCreationPlace CreationPlace { get { return _CreationPlace; } set { _CreationPlace = value; Changed(nameof(CreationPlace)); } }
		public string Color { get { return _Color; } set { _Color = value; Changed(nameof(Color)); } }
		public string Locktype { get { return _Locktype; } set { _Locktype = value; Changed(nameof(Locktype)); } }
		public bool Broken { get { return _Broken; } set { _Broken = value; Changed(nameof(Broken)); } }
		public CylinderInstalledStatus InstalledStatus { get { return _InstalledStatus; } set { _InstalledStatus = value; Changed(nameof(InstalledStatus)); } }
		public string Location { get { return _Location; } set { _Location = value; Changed(nameof(Location)); } }
		public ICylinderSide ASide { get { return _ASide; } set { SetSide(ref _ASide, value, nameof(ASide)); } }
		public ICylinderSide BSide { get { return _BSide; } set { SetSide(ref _BSide, value, nameof(BSide)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed(nameof(Lockings)); } }
		public IEntityLockings LockingsSideB { get { return _LockingsSideB; } set { _LockingsSideB = value; Changed(nameof(LockingsSideB)); } }
		public bool Replaced { get { return _Replaced; } set { _Replaced = value; Changed(nameof(Replaced)); } }
		public CylinderSidesType SidesType { get { return _SidesType; } set { _SidesType = value; Changed(nameof(SidesType)); } }
		public string Model { get { return _Model; } set { _Model = value; Changed(nameof(Model)); } }
		public int IDAux { get { return _IDAux; } set { _IDAux = value; Changed(nameof(IDAux)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }
		public string CatalogNr { get { return _CatalogNr; } set { _CatalogNr = value; Changed(nameof(CatalogNr)); } }
		public int? GroupId { get { return _GroupId; } set { _GroupId = value; Changed(nameof(GroupId)); } }

		/// <summary>
		/// Exactly one of the two sides is electronic.
		/// </summary>
		public bool IsSingleElectronic => IsElectronic(ASide) != IsElectronic(BSide);

		public bool IsDoubleElectronic => IsElectronic(ASide) && IsElectronic(BSide);

		private static bool IsElectronic(ICylinderSide side) => side?.SideType == CylinderSideType.Electronic;

		private void SetSide(ref ICylinderSide side, ICylinderSide value, string name)
		{
			if (side != null)
			{
				side.OnChanged -= Side_OnChanged;
			}
			side = value;
			if (side != null)
			{
				side.OnChanged += Side_OnChanged;
			}
			SideChanged(name);
		}

		private void Side_OnChanged(object sender, PropertyChangedEventArgs e) => SideChanged(sender == _ASide ? nameof(ASide) : nameof(BSide));

		private void SideChanged(string name)
		{
			Changed(name);
			Changed(nameof(IsSingleElectronic));
			Changed(nameof(IsDoubleElectronic));
		}

		event PropertyChangedEventHandler ICylinder.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ICylinder Clone()
		{
			ICylinder output = new Cylinder(_System);
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Sides and lockings are copied into new objects; the target keeps its own system.
		/// </summary>
		public void CopyTo(ICylinder target)
		{
			target.ID = ID;
			target.Name = Name;
			target.SecondName = SecondName;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.CreationPlace = CreationPlace;
			target.Color = Color;
			target.Locktype = Locktype;
			target.Broken = Broken;
			target.InstalledStatus = InstalledStatus;
			target.Location = Location;
			target.ASide = ASide?.Clone();
			target.BSide = BSide?.Clone();
			target.Deleted = Deleted;
			target.Lockings = Lockings?.Clone();
			target.LockingsSideB = LockingsSideB?.Clone();
			target.Replaced = Replaced;
			target.SidesType = SidesType;
			target.Model = Model;
			target.IDAux = IDAux;
			target.RecordVersion = RecordVersion;
			target.CatalogNr = CatalogNr;
			target.GroupId = GroupId;
		}

		/// <summary>
		/// Equal when every stored field and both sides' type and length are equal; lockings are
		/// left out.
		/// </summary>
		public bool AreCylindersEqual(ICylinder cylinder)
		{
			return cylinder != null
				&& ID == cylinder.ID
				&& Name == cylinder.Name
				&& SecondName == cylinder.SecondName
				&& Marking == cylinder.Marking
				&& AlternativeMarking == cylinder.AlternativeMarking
				&& Notes == cylinder.Notes
				&& CreationPlace == cylinder.CreationPlace
				&& Color == cylinder.Color
				&& Locktype == cylinder.Locktype
				&& Broken == cylinder.Broken
				&& InstalledStatus == cylinder.InstalledStatus
				&& Location == cylinder.Location
				&& SidesEqual(ASide, cylinder.ASide)
				&& SidesEqual(BSide, cylinder.BSide)
				&& Deleted == cylinder.Deleted
				&& Replaced == cylinder.Replaced
				&& SidesType == cylinder.SidesType
				&& Model == cylinder.Model
				&& IDAux == cylinder.IDAux
				&& RecordVersion == cylinder.RecordVersion
				&& CatalogNr == cylinder.CatalogNr
				&& GroupId == cylinder.GroupId;
		}

		private static bool SidesEqual(ICylinderSide a, ICylinderSide b) =>
			a == null ? b == null : b != null && a.SideType == b.SideType && a.Length == b.Length;
	}
}
