using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Configuration.SubParts
{
	/// <summary>
	/// Información de los productos electronicos preseleccionados.
	/// </summary>
	[DataContract]
	public class ConfigurationDataPreselectedElectronicProductsSO
	{
		/// <summary>
		/// ID en base de datos del AAKey electronico preseleccionado.
		/// </summary>
		[DataMember] public int AAKeyElectronicProductID { get; set; }

		/// <summary>
		/// ID en base de datos del CLIQ Go _key electronico preseleccionado.
		/// </summary>
		[DataMember] public int CLIQGo_KeyElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del CLIQ Go _key Bluetooth electronico preseleccionado.
		/// </summary>
		[DataMember] public int CLIQGo_KeyBLEElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del CLIQ Go _cylinder electronico preseleccionado.
		/// </summary>
		[DataMember] public int CLIQGo_CylinderElectronicProductID { get; set; }

		/// <summary>
		/// ID en base de datos del CKey electronico preseleccionado.
		/// </summary>
		[DataMember] public int CKeyElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del NormalKey electronico preseleccionado.
		/// </summary>
		[DataMember] public int NormalKeyElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del DynamicKey electronico preseleccionado.
		/// </summary>
		[DataMember] public int DynamicKeyElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del CKey Bluetooth electronico preseleccionado.
		/// </summary>
		[DataMember] public int CKeyBLEElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del NormalKey Bluetooth electronico preseleccionado.
		/// </summary>
		[DataMember] public int NormalKeyBLEElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del DynamicKey Bluetooth electronico preseleccionado.
		/// </summary>
		[DataMember] public int DynamicKeyBLEElectronicProductID { get; set; }
		
		/// <summary>
		/// ID en base de datos del Cylinder electronico preseleccionado.
		/// </summary>
		[DataMember]
		public int CylinderElectronicProductID { get; set; }
	}
}
