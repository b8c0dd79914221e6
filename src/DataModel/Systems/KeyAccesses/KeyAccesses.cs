using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Accesses;
using Types.Accesses;

namespace DataModel.Systems.KeyAccesses
{
	/// <summary>
	/// The accesses of one key, by cylinder id. A cylinder never set answers the default access.
	/// Its id joins the key type and the key id, so keys of different types never collide.
	/// </summary>
	public class KeyAccesses : IKeyAccesses
	{
		public static IClassFactory ClassFactory { get; set; }

		private readonly Dictionary<int, KeyAccessType> _Accesses = new Dictionary<int, KeyAccessType>();
		private int _Ref_IDInstallation;
		private int _Ref_IDSystem;

		public KeyAccesses(KeyAccessesKeyType keyType)
		{
			KeyType = keyType;
		}

		public string ID => $"{KeyType}_{IDKey}";
		public int Ref_IDInstallation { set { _Ref_IDInstallation = value; } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public int Ref_IDSystem { set { _Ref_IDSystem = value; } }
		public ISystem System => FindersFactory.CreateSystemFinder()(_Ref_IDInstallation, _Ref_IDSystem);
		public KeyAccessesKeyType KeyType { get; }
		public int IDKey { get; set; }

		public void SetAccess(int cylinderId, KeyAccessType accessType) => _Accesses[cylinderId] = accessType;

		public KeyAccessType GetAccess(int cylinderId)
		{
			KeyAccessType accessType;
			return _Accesses.TryGetValue(cylinderId, out accessType) ? accessType : default(KeyAccessType);
		}

		/// <summary>
		/// The target's accesses are replaced by this key's; its key type stays.
		/// </summary>
		public void CopyTo(IKeyAccesses target)
		{
			target.Ref_IDInstallation = _Ref_IDInstallation;
			target.Ref_IDSystem = _Ref_IDSystem;
			target.IDKey = IDKey;
			(target as KeyAccesses)?._Accesses.Clear();
			foreach (var access in _Accesses)
			{
				target.SetAccess(access.Key, access.Value);
			}
		}
	}
}
