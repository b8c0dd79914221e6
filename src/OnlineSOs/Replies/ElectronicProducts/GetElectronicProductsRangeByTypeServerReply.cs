using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;

namespace OnlineSOs.Replies.ElectronicProducts
{
    /// <summary>
    /// Información de respuesta del servidor para la obtención de una sección o rango de productos electrónicos del tipo especificado.
    /// </summary>
    [DataContract]
    public class GetElectronicProductsRangeByTypeServerReply
    {
        /// <summary>
        /// The constructor runs only for replies built in code. DataContractSerializer skips it, so
        /// a reply read off the wire has a null ElectronicProducts when the member is absent.
        /// </summary>
        public GetElectronicProductsRangeByTypeServerReply()
        {
            // TotalElectronicProducts, RangeFrom and RangeTo are set apart from this list, and
            // nothing here keeps its Count in step with them.
            ElectronicProducts = new List<ElectronicProductSO>();
        }

        /// <summary>
        /// Tipo de producto electronico actual.
        /// </summary>
        [DataMember] public ElectronicProductTypeSO ElectronicProductType { get; set; }

        /// <summary>
        /// Total de productos electrónicos encontrados.
        /// </summary>
        [DataMember] public int TotalElectronicProducts { get; set; }

        /// <summary>
        /// Desde que fila se esta retornado la información de la base de datos.
        /// </summary>
        [DataMember] public int RangeFrom { get; set; }

        /// <summary>
        /// Hasta que fila se esta retornando la información de la base de datos.
        /// </summary>
        [DataMember] public int RangeTo { get; set; }

        /// <summary>
        /// Productos Electrónicos retornados de la base de datos.
        /// </summary>
        [DataMember] public List<ElectronicProductSO> ElectronicProducts { get; set; }
    }
}
