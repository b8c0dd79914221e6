using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Configuration
{
	[DataContract]
	public class GetValidPreselectedElectronicProductsServerReply
	{
		public GetValidPreselectedElectronicProductsServerReply()
		{
			// The list is empty rather than null only when the reply is constructed in code, since
			// the serializer bypasses constructors.
			ValidElectronicProducts = new List<ElectronicProductSO>();
		}

		/// <summary>
		/// Productos electronicos válidos para ser programados a partir de las selecciones guardadas.
		/// </summary>
		[DataMember]
		public List<ElectronicProductSO> ValidElectronicProducts { get; set; }
	}
}
