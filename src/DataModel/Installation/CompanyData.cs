using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Misc.ContactInformation;
using Utilities;

namespace DataModel.Installation
{
	/// <summary>
	/// Company details of an installation. The installation is looked up by its id when read;
	/// address and contact information start empty, not null.
	/// </summary>
	public class CompanyData : PropertyChangedNotifierSource, ICompanyData
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _Ref_IDInstallation;
		private string _CompanyName;
		private IAddress _Address = new Address();
		private IContactInformation _ContactInformation = new Misc.ContactInformation.ContactInformation();
		private string _Notes;
		private byte[] _Logo;

		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; Changed(nameof(Installation)); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public string CompanyName { get { return _CompanyName; } set { _CompanyName = value; Changed(nameof(CompanyName)); } }
		public IAddress Address { get { return _Address; } set { _Address = value; Changed(nameof(Address)); } }
		public IContactInformation ContactInformation { get { return _ContactInformation; } set { _ContactInformation = value; Changed(nameof(ContactInformation)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public byte[] Logo { get { return _Logo; } set { _Logo = value; Changed(nameof(Logo)); } }

		event PropertyChangedEventHandler ICompanyData.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		/// <summary>
		/// Address, contact information and logo are copied into new objects.
		/// </summary>
		public ICompanyData Clone()
		{
			return new CompanyData
			{
				_Ref_IDInstallation = _Ref_IDInstallation,
				CompanyName = CompanyName,
				Address = Address?.Clone(),
				ContactInformation = ContactInformation?.Clone(),
				Notes = Notes,
				Logo = (byte[])Logo?.Clone()
			};
		}
	}
}
