/*
 * Serializable reply carrying a list of electronic products.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.ElectronicProducts
{
    [DataContract]
	public class ElectronicProductsListServerReply
	{
		public ElectronicProductsListServerReply()
		{
			ElectronicProducts = new List<ElectronicProductSO>();
		}

		/// <summary>
		/// This is a public field rather than a property, and DataMember still includes it in the
		/// contract.
		/// </summary>
		[DataMember] public List<ElectronicProductSO> ElectronicProducts;
    }
}
