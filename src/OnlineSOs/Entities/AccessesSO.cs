/*
 * Serializable record that ties an ID and a key type to a list of cylinder authorizations.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Keys;
using OnlineSOs.Misc.Systems;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class AccessesSO
	{
		[DataMember]
		public int ID;
		[DataMember]
		public KeyTypeSO KeyType;
		[DataMember]
		public IList<CylinderAuthorizationsWithIds> Accesses;
	}
}
