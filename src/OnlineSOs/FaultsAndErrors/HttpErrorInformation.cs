/*
 * Code and message describing an HTTP error; the parameterless constructor gives 0 and an empty
 * string rather than null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.FaultsAndErrors
{
	[DataContract]
	public class HttpErrorInformation
	{
		public HttpErrorInformation()
		{
			Code = 0;
			Message = "";
		}

		public HttpErrorInformation(int code, string message)
		{
			Code = code;
			Message = message;
		}

		[DataMember]
		public int Code { get; set; }

		[DataMember]
		public string Message { get; set; }
	}
}
