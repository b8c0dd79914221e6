/*
 * Carries one ID card's details for a system in serializable form: the system and card numbers,
 * status, PIN codes, a counter and the company code.
 */
namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;
    using Enumerations.General;
    using Enumerations.SystemIDCards;
    using Entities.SubEntities.System;

    [DataContract]
	public class SystemIDCardsSO
    {
        [DataMember]
        public string SystemNo;
        [DataMember]
        public string IDCardNo;
        [DataMember]
        public IDCardStatusSO IDCardStatus;
        [DataMember]
        public IDCardPINCodesSO PINCodes;
        [DataMember]
        public int CurrentCounter;
        [DataMember]
        public AACompanyCodeSO CompanyCode;  
		      
        /// <summary>
        /// PINCodes is created here, so a new instance starts with a PINCodes object rather than
        /// null.
        /// </summary>
        public SystemIDCardsSO()
        {
            PINCodes = new IDCardPINCodesSO();
        }
    }
}
