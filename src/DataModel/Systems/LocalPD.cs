using System.ComponentModel;
using DataModel.Misc;
using DataModel.Misc.CLIQ;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.Entities.CLIQ;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A local programming device of a system. Installation and system are looked up by their ids
	/// when read; lockings and setup information are its own objects, never replaced.
	/// </summary>
	public class LocalPD : PropertyChangedNotifierSource, ILocalPD
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private int _Ref_IDInstallation;
		private int _IDSystem;
		private string _Name;
		private string _Label;
		private string _Notes;
		private LocalPDType _LocalPDType;
		private bool _Deleted;
		private readonly EntityLockings _Lockings = new EntityLockings();
		private readonly LocalPDSetupInformation _SetupInformation = new LocalPDSetupInformation();

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; Changed(nameof(Installation)); } }
		public int Ref_IDSystem { set { IDSystem = value; } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public int IDSystem { get { return _IDSystem; } set { _IDSystem = value; Changed(nameof(IDSystem)); Changed(nameof(System)); } }
		public ISystem System => FindersFactory.CreateSystemFinder()(_Ref_IDInstallation, _IDSystem);
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string Label { get { return _Label; } set { _Label = value; Changed(nameof(Label)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public LocalPDType LocalPDType { get { return _LocalPDType; } set { _LocalPDType = value; Changed(nameof(LocalPDType)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public IEntityLockings Lockings => _Lockings;
		public ILocalPDSetupInformation SetupInformation => _SetupInformation;

		event PropertyChangedEventHandler ILocalPD.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ILocalPD Clone()
		{
			ILocalPD output = new LocalPD();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Lockings and setup information are written into the target's own objects.
		/// </summary>
		public void CopyTo(ILocalPD target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.IDSystem = IDSystem;
			target.Name = Name;
			target.Label = Label;
			target.Notes = Notes;
			target.LocalPDType = LocalPDType;
			target.Deleted = Deleted;
			Lockings.CopyTo(target.Lockings);
			SetupInformation.CopyTo(target.SetupInformation);
		}
	}
}
