/*
 * Data contracts for cylinder groups: the group record, a variant that adds a cylinder count, a
 * wrapper that adds key-value data, and a system's ranged group listing with mechanical and
 * legacy-electronic counts. CylinderGroupId is a plain identifier struct that implements
 * IElementId, so it can serve as the cylinder type argument of Authorization.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.Systems;
using Optional;
using Optional.Unsafe;
using Optional.Collections;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class CylinderGroupSO : SystemEntityBase
	{
		/// <summary>
		/// Sets the three identity fields and starts NextCylinderCliqIdentity at 1; every other
		/// member keeps its default, so OrderId is null and Name holds the default Option value.
		/// </summary>
		public static CylinderGroupSO CreateWithDefaultValues(int id, int installationId, int systemId)
			=> new CylinderGroupSO()
			{
				ID = id,
				IDInstallation = installationId,
				IDSystem = systemId,
				NextCylinderCliqIdentity = 1
			};

		[DataMember]
		public int ID { get; set; }

		[DataMember]
		public Option<string> Name { get; set; }

		[DataMember]
		public int CliqIdentity { get; set; }

		[DataMember]
		public bool Exported { get; set; }

		[DataMember]
		public int NextCylinderCliqIdentity { get; set; }
		[DataMember]
		public int RecordVersion { get; set; }

		[DataMember]
		public string ExternalId { get; set; }

        [DataMember]
		public int? OrderId { get; set; }
		
	}

	[DataContract]
	public class CylinderGroupSOWithExternalKeyValueData
	{
		[DataMember]
		public CylinderGroupSO Group { get; set; }
		[DataMember]
		public KeyValueSO[] AdditionalData { get; set; }
	}

	[DataContract]
	public class CylinderGroupSOWithCylinderCount : CylinderGroupSO
	{
		[DataMember]
		public int CylinderCount { get; set; }
	}

	[DataContract]
	public class SystemCylinderGroupsSO
	{
		[DataMember]
		public RangeInformation<CylinderGroupSOWithCylinderCount> CylinderGroups { get; set; }
		[DataMember]
		public int NumberOfMechanical { get; set; }
		[DataMember]
		public int NumberOfLegacyElectronic { get; set; }
	}

	public struct CylinderGroupId : IElementId
	{
		public int Id { get; }
		public int InstallationId { get; }
		public int SystemId { get; }

		/// <summary>
		/// The parameters run id, systemId, installationId, which is not the order the properties
		/// are declared in; positional callers must follow the parameter order.
		/// </summary>
		public CylinderGroupId(int id, int systemId, int installationId)
		{
			Id = id;
			InstallationId = installationId;
			SystemId = systemId;
		}
	}
}
