using System;
using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Services;
using Types.Entities.Users;
using Utilities;

namespace DataModel.Installation
{
	/// <summary>
	/// An application user of an installation. Installation and key are looked up by their ids
	/// through the services when read; name and contact information start empty, not null.
	/// </summary>
	public class User : PropertyChangedNotifierSource, IUser
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _Ref_IDInstallation;
		private int _ID;
		private string _Username;
		private IPersonName _Name = new PersonName();
		private UserType _UserType;
		private byte[] _Image;
		private IContactInformation _ContactInformation = new Misc.ContactInformation.ContactInformation();
		private bool _Active;
		private bool _Deleted;
		private bool _LoggedIn;
		private string _Notes;
		private string _Language;
		private int _Ref_IDKey;
		private int _RecordVersion;
		private Guid _Guid;

		public int Ref_IDInstallation { get { return _Ref_IDInstallation; } set { _Ref_IDInstallation = value; Changed("Ref_IDInstallation"); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public string Username { get { return _Username; } set { _Username = value; Changed("Username"); } }
		public IPersonName Name { get { return _Name; } set { _Name = value; Changed("Name"); } }
		public UserType UserType { get { return _UserType; } set { _UserType = value; Changed("UserType"); } }
		public byte[] Image { get { return _Image; } set { _Image = value; Changed("Image"); } }
		public IContactInformation ContactInformation { get { return _ContactInformation; } set { _ContactInformation = value; Changed("ContactInformation"); } }
		public bool Active { get { return _Active; } set { _Active = value; Changed("Active"); } }
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed("Deleted"); } }
		public bool LoggedIn { get { return _LoggedIn; } set { _LoggedIn = value; Changed("LoggedIn"); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed("Notes"); } }
		public string Language { get { return _Language; } set { _Language = value; Changed("Language"); } }
		public int Ref_IDKey { get { return _Ref_IDKey; } set { _Ref_IDKey = value; Changed("Ref_IDKey"); } }
		public IAAKey Key => _Ref_IDKey == 0 ? null : Systems.System.ClassFactory.Managers.ServiceManager().GetService<IAAKeysService>().GetAAKeyByID(_Ref_IDKey);
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }
		public Guid Guid { get { return _Guid; } set { _Guid = value; Changed("Guid"); } }

		event PropertyChangedEventHandler IUser.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IUser Clone()
		{
			IUser output = new User();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Name and contact information are copied into new objects.
		/// </summary>
		public void CopyTo(IUser target)
		{
			target.Ref_IDInstallation = Ref_IDInstallation;
			target.ID = ID;
			target.Username = Username;
			target.Name = Name?.Clone();
			target.UserType = UserType;
			target.Image = Image;
			target.ContactInformation = ContactInformation?.Clone();
			target.Active = Active;
			target.Deleted = Deleted;
			target.LoggedIn = LoggedIn;
			target.Notes = Notes;
			target.Language = Language;
			target.Ref_IDKey = Ref_IDKey;
			target.RecordVersion = RecordVersion;
			target.Guid = Guid;
		}
	}
}
