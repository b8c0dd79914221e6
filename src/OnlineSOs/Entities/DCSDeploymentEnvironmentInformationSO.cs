using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	/// <summary>
	/// The file name differs from the class name, so search by the class name.
	/// </summary>
	[DataContract]
	public class DCSDeploymentEnvironmentInformationSO
	{
		/// <summary>
		/// Empty strings keep the description and URL non-null by default.
		/// </summary>
		public DCSDeploymentEnvironmentInformationSO()
		{
			Description = "";
			URL = "";
		}

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string URL { get; set; }
	}
}
