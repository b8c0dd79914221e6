/*
 * Requests binary data of an electronic product by ID, company and binary type, keeping each value
 * in an explicit private field behind a [DataMember] property.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetElectronicProductsBinaryDataSecureServerMessage
    {
        /// <summary>
        /// These backing fields carry no [DataMember] attribute, so the serializer reads and writes
        /// them only through the public properties below.
        /// </summary>
        private int _ID;
        private AACompanyCodeSO _AACompany;
        private ElectronicProductBinarySOType _ElectronicProductBinaryType;

        public GetElectronicProductsBinaryDataSecureServerMessage()
        {
        }

        /// <summary>
        /// Writes the backing fields directly, which has the same effect as going through the
        /// property setters.
        /// </summary>
        public GetElectronicProductsBinaryDataSecureServerMessage(AACompanyCodeSO aaCompany, int id, ElectronicProductBinarySOType electronicProductBinaryType)
        {
            this._AACompany = aaCompany;
            this._ID = id;
            this._ElectronicProductBinaryType = electronicProductBinaryType;
        }

        [DataMember]
        public AACompanyCodeSO AACompany
        {
            get { return this._AACompany; }
            set { this._AACompany = value; }
        }

        [DataMember]
        public int ID
        {
            get { return _ID; }
            set { _ID= value; }
        }

        [DataMember]
        public ElectronicProductBinarySOType ElectronicProductBinaryType
        {
            get { return _ElectronicProductBinaryType; }
            set { _ElectronicProductBinaryType = value; }
        }



    }
}
