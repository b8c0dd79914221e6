using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;

namespace DataModel.Systems
{
	/// <summary>
	/// The next ids and security values a system hands out; installation and system are looked up
	/// by their ids when read.
	/// </summary>
	public class SystemCounters : ISystemCounters
	{
		public static IClassFactory ClassFactory { get; set; }

		public int Ref_IDInstallation { get; set; }
		public int Ref_IDSystem { get; set; }

		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(Ref_IDInstallation);
		public ISystem System => FindersFactory.CreateSystemFinder()(Ref_IDInstallation, Ref_IDSystem);

		public int NextIDMechanicalPosition { get; set; }
		public int NextIDMechanicalKey { get; set; }
		public int NextIDCylinder { get; set; }
		public int NextIDKeyGroup { get; set; }
		public int NextIDElectronicKey { get; set; }
		public int NextIDRemotePD { get; set; }
		public int NextIDLocalPD { get; set; }
		public int NextIDCKey { get; set; }
		public int NextMasterCKeySecurityUID { get; set; }
		public int NextCKeySecurityUID { get; set; }
		public int NextKeyGroupSecurityGroup { get; set; }
		public int NextCylinderSecurityGroup { get; set; }
		public int NextSubMasterCKeySecurityUID { get; set; }
	}
}
