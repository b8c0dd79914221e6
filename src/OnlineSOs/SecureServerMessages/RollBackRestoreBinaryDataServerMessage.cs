/*
 * Carries a company code, an id and an electronic product binary type. Each property reads and
 * writes its own private field, so the constructor and the property setters change the same state.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class RollBackRestoreBinaryDataServerMessage
    {
        /// <summary>
        /// These fields carry no DataMember attribute. Only the properties do, so the serializer
        /// reads and writes values through the property accessors, which store them here.
        /// </summary>
        private Int32 _ID;
        private AACompanyCodeSO _AACompany;
        private ElectronicProductBinarySOType _ElectronicProductBinaryType;

        /// <summary>
        /// Leaves the id at zero and the company code and binary type at their defaults.
        /// </summary>
        public RollBackRestoreBinaryDataServerMessage()
        { 
        }

        public RollBackRestoreBinaryDataServerMessage(AACompanyCodeSO aaCompany, Int32 id, ElectronicProductBinarySOType electronicProductBinaryType)
        {
            _AACompany = aaCompany;
            _ID = id;
            _ElectronicProductBinaryType = electronicProductBinaryType;
        }

        [DataMember]
        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
            set { _AACompany = value; }
        }

        [DataMember]
        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public ElectronicProductBinarySOType ElectronicProductBinaryType
        {
            get { return _ElectronicProductBinaryType; }
            set { _ElectronicProductBinaryType = value; }
        }
    }
}
