/*
 * Serializable table of preselected electronic product ids, one for each device kind (AA, CLIQGo,
 * dynamic, normal and C keys, cylinders, wall and mobile PDs), with BLE variants kept separate,
 * plus a record version.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ConfigurationPreselectedElectronicProductsSO
	{
		[DataMember]
		public int AAKeyElectronicProductID { get; set; }

		/// <summary>
		/// The CLIQGo_ ids form their own group for key, BLE key and cylinder, apart from the
		/// general ids below.
		/// </summary>
		[DataMember]
		public int CLIQGo_KeyElectronicProductID { get; set; }

		[DataMember]
		public int CLIQGo_KeyBLEElectronicProductID { get; set; }

		[DataMember]
		public int CLIQGo_CylinderElectronicProductID { get; set; }

		[DataMember]
		public int DynamicKeyElectronicProductID { get; set; }

		[DataMember]
		public int NormalKeyElectronicProductID { get; set; }

		[DataMember]
		public int CKeyElectronicProductID { get; set; }

		[DataMember]
		public int DynamicKeyBLEElectronicProductID { get; set; }

		[DataMember]
		public int NormalKeyBLEElectronicProductID { get; set; }

		[DataMember]
		public int CKeyBLEElectronicProductID { get; set; }

		[DataMember]
		public int CylinderElectronicProductID { get; set; }

		[DataMember]
		public int WallPDElectronicProductID { get; set; }

		[DataMember]
		public int MobilePDElectronicProductID { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }
	}
}
