/*
 * Serializable fault payload with a message, a numeric code and an untyped parameter. The only
 * constructor takes all three, and an object-typed member serializes only if the serializer knows
 * its runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Faults
{
	[DataContract]
	public class HeimdalServicesFault
	{
		public HeimdalServicesFault(String faultMessage, Int32 faultCode, Object faultParameter)
		{
			FaultMessage = faultMessage;
			FaultCode = faultCode;
			FaultParameter = faultParameter;
		}

		[DataMember]
		public String FaultMessage { get; set; }

		[DataMember]
		public Int32 FaultCode { get; set; }

		[DataMember]
		public Object FaultParameter { get; set; }
	}
}
