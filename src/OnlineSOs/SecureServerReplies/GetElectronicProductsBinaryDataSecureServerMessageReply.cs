using System.Runtime.Serialization;
using OnlineSOs.Security;

namespace OnlineSOs.SecureServerReplies
{
   /// <summary>
   /// Reply carrying binary data for electronic products.
   /// </summary>
   [DataContract]
   public class GetElectronicProductsBinaryDataSecureServerMessageReply
   {
      /// <summary>
      /// Success with empty BinaryData, not null.
      /// </summary>
      public GetElectronicProductsBinaryDataSecureServerMessageReply()
      {
         ResultCode = 0;
         BinaryData = new byte[0];
      }

      /// <summary>
      /// Error reply; BinaryData stays an empty array.
      /// </summary>
      public GetElectronicProductsBinaryDataSecureServerMessageReply(int resultCode)
      {
         ResultCode = resultCode;
         BinaryData = new byte[0];
      }

      /// <summary>
      /// The array is stored as passed, so null is kept as null.
      /// </summary>
      public GetElectronicProductsBinaryDataSecureServerMessageReply(int resultCode, byte[] binaryData)
      {
         ResultCode = resultCode;
         BinaryData = binaryData;
      }

      /// <summary>
      /// Gets or sets the ResultCode
      /// Can be:
      /// 0:  The message has been handled successfully.
      /// 1:  The message has been processed and signed. Only the signed message can be returned back to the client.
      /// 2:  Private key management needs to be completed for this CYMENEX.
      /// 3:  Public key management needs to be completed for this CYMENEX.
      /// 19: This CYMENEX MAC is not valid. Can be a private, or a public key MAC.
      /// 34: An operation is already ongoing
      /// 51: Authorization of the reply-signing credentials failed
      /// 400:The message did not contain all mandatory input data members.
      /// 404:Data not found.
      /// 500:Internal

      ///100: If CYMENEX read as part of a reply has a private key but no access credentials was loaded.
      ///101: CYMENEX authentication failed, invalid token key.
      ///102: CYMENEX authentication failed, no callback.
      ///103: CYMENEX authentication failed, user not found.
      ///104: If CYMENEX read as part of a reply has a public key but obfuscation has not been turned Off by calling LoadObfuscationData.
      ///105: CYMENEX authentication failed, user does not have right for this certification subject type.
      ///200: This CYMENEX is not in the loaded database.
      ///201: If CYMENEX read as part of a reply has a public key and the key did not have the default signature, access credentials, or data that is allowed by the loaded database.
      ///202: If CYMENEX read as part of a message has a public key that has been withdrawn.
      ///203: If CYMENEX read as part of a message has a private key that has been withdrawn.
      ///204: If CLIQ Connect License is not present
      ///300: No distributor data was found.
      ///301: No factory data was found.
      ///302: No reseller data was found.
      ///401: If CYMENEX read as part of a message has a public key but the signature was not valid. MAC and/or signature fails. And/or there is something wrong with the Data (maybe decrypt with the wrong key).
      ///501: SOS could not encrypt using the current public key.
      ///502: SOS could not decrypt using the current private key.
      ///503: SOS could not sign using the current public key.
      ///504: SOS could not verify using the current private key.
      ///1000:No Licence Package Data Object loaded.
      ///1006:A License is missing for this operation.
      ///80000001 - 80000002: An Unexpected error occured in ActiveDirectory.
      ///80000003 - 80000030: An Unexpected error occured in SecureStorage Database.
      ///80000050 - 80000099: An Unexpected error occured in ActiveDirectory Configuration.
      ///80000101 - 89999999: An Unexpected error occured in OnlineSOS Secure E-Declaration BackEnd.
      /// </summary>
      [DataMember]
      public int ResultCode { get; set; }


      /// <summary>
      /// Gets or sets the BinaryData.
      /// </summary>
      [DataMember]
      public byte[] BinaryData { get; set; }
   }
}
