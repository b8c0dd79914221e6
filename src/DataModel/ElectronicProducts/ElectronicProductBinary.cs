using System;
using DataModel.Misc.ElectronicProducts;
using DataModel.Systems;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ElectronicProducts;
using Utilities;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// What firmwares, bootloaders and downloaders share: a binary file stored for an installation.
	/// The installation is looked up by its id when read; creation information and version start
	/// empty, not null, so a conversion can write into them.
	/// </summary>
	public abstract class ElectronicProductBinary : PropertyChangedNotifierSource
	{
		private int _ID;
		private int _Ref_IDInstallation;
		private string _Name;
		private string _Filename;
		private string _Notes;
		private bool _Deleted;
		private bool _Active;
		private bool _Assigned;
		private int _RecordVersion;
		private int _BinarySize;
		private Guid _Guid;
		private IElectronicProductCreationInformation _CreationInformation = new ElectronicProductCreationInformation();
		private IElectronicProductVersion _Version = new ElectronicProductVersion();

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; Changed(nameof(Installation)); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string Filename { get { return _Filename; } set { _Filename = value; Changed(nameof(Filename)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public bool Active { get { return _Active; } set { _Active = value; Changed(nameof(Active)); } }
		public bool Assigned { get { return _Assigned; } set { _Assigned = value; Changed(nameof(Assigned)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }
		public int BinarySize { get { return _BinarySize; } set { _BinarySize = value; Changed(nameof(BinarySize)); } }
		public Guid Guid { get { return _Guid; } set { _Guid = value; Changed(nameof(Guid)); } }
		public IElectronicProductCreationInformation CreationInformation { get { return _CreationInformation; } set { _CreationInformation = value; Changed(nameof(CreationInformation)); } }
		public IElectronicProductVersion Version { get { return _Version; } set { _Version = value; Changed(nameof(Version)); } }

		/// <summary>
		/// Copies the shared values; creation information and version are copied into new objects.
		/// </summary>
		protected void CopyBinaryTo(ElectronicProductBinary target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.Name = Name;
			target.Filename = Filename;
			target.Notes = Notes;
			target.Deleted = Deleted;
			target.Active = Active;
			target.Assigned = Assigned;
			target.RecordVersion = RecordVersion;
			target.BinarySize = BinarySize;
			target.Guid = Guid;
			target.CreationInformation = CreationInformation?.Clone();
			target.Version = Version?.Clone();
		}
	}
}
