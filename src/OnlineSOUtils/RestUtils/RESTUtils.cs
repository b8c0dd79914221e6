/*
 * Builds HttpWebRequest objects that carry a client certificate, either looked up through
 * CertificateFinder or passed in, and optionally a JSON body, then sends them and reads the
 * replies. Overloads without content never set Method, so HttpWebRequest keeps its default GET;
 * overloads with content go through Request with POST unless a method is given. The DCS variants
 * also attach a per-request server certificate validation callback from
 * DCSCertificateValidationCallbackFactory and serialize bodies with JavaScriptSerializer instead
 * of DataContractJsonSerializer. Callers build a request, pass it to DoRequest, then read the
 * reply with GetStringResponse or GetResponse and may check it with CheckRequestResult.
 */
namespace OnlineSOUtils.RestUtils
{
    using CustomExceptions.Online.General;
    using OnlineSOUtils.Certificates;
    using OnlineSOUtils.DCS;
    using OnlineSOUtils.Logging;
    using System;
    using System.IO;
    using System.Net;
    using System.Runtime.Serialization.Json;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Web.Script.Serialization;

    public static class RESTUtils
    {
        /// <summary>
        /// No body is written, so the request stays a GET; the client certificate is looked up
        /// through CertificateFinder on every call.
        /// </summary>
        public static HttpWebRequest GenerateRequest(string url)
        {
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);

            X509Certificate cert = CertificateFinder.FindSecureServerClientCertificate();
            HttpWReq.ClientCertificates.Add(cert);

            return HttpWReq;
        }

        public static HttpWebRequest GenerateRequest(string url,
                                                     X509Certificate certificate)
        {
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);
            HttpWReq.ClientCertificates.Add(certificate);

            return HttpWReq;
        }

        /// <summary>
        /// Sends the content as a POST with the certificate that CertificateFinder returns.
        /// </summary>
        public static HttpWebRequest GenerateRequest(string url,
                                                     object content)
        {
            return HttpWebRequest(url,
                                  content,
                                  "POST");
        }

        /// <summary>
        /// Lets the caller choose the HTTP method while still using the looked-up certificate;
        /// Request writes the body at once, so the returned request is ready for DoRequest.
        /// </summary>
        public static HttpWebRequest HttpWebRequest(string url,
                                                    object content,
                                                    string requestMethod)
        {
            return Request(url,
                           content,
                           CertificateFinder.FindSecureServerClientCertificate(),
                           requestMethod);
        }

        public static HttpWebRequest GenerateRequest(string url,
                                                         object content,
                                                         X509Certificate certificate)
        {
            return Request(url,
                           content,
                           certificate,
                           "POST");
        }

        /// <summary>
        /// The certificate is added before GetRequestStream, which opens the connection, so that
        /// the handshake sends it; the stream is closed so that GetResponse can send the request.
        /// Setting Method and ContentType after GetRequestStream would throw.
        /// </summary>
        public static HttpWebRequest Request(string url,
                                             object content,
                                             X509Certificate certificate,
                                             string requestMethod)
        {
            // Serializing before the request is created means content that cannot be serialized
            // throws before any connection is opened.
            byte[] byteArray = SerializeContent(content);
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);

            HttpWReq.Method = requestMethod;
            HttpWReq.ContentType = "application/json";
            HttpWReq.ClientCertificates.Add(certificate);

            Stream newStream = HttpWReq.GetRequestStream();
            newStream.Write(byteArray, 0, byteArray.Length);
            newStream.Close();

            return HttpWReq;
        }

        /// <summary>
        /// Uses the runtime type of content, so a derived type is written with its own members; a
        /// null content throws on GetType.
        /// </summary>
        private static byte[] SerializeContent(object content)
        {
            using (var ms = new MemoryStream())
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(content.GetType());
                ser.WriteObject(ms, content);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Unlike the secure-server overloads, the certificate is chosen by the certificateID
        /// bytes, and the validation callback is set on this request only.
        /// </summary>
        public static HttpWebRequest GenerateDCSRequest(string url,
                                                        byte[] certificateID,
                                                        ILogger logger)
        {
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);

            X509Certificate cert = CertificateFinder.FindDCSClientCertificate(certificateID);
            HttpWReq.ClientCertificates.Add(cert);

            HttpWReq.ServerCertificateValidationCallback = DCSCertificateValidationCallbackFactory.Create(logger);

            return HttpWReq;
        }

        public static HttpWebRequest GenerateDCSRequest(string url,
                                                         X509Certificate certificate,
                                                         ILogger logger)
        {
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);
            HttpWReq.ClientCertificates.Add(certificate);

            HttpWReq.ServerCertificateValidationCallback = DCSCertificateValidationCallbackFactory.Create(logger);

            return HttpWReq;
        }

        public static HttpWebRequest GenerateDCSRequest(string url,
                                                        object content,
                                                        byte[] certificateID,
                                                        ILogger logger)
        {
            // MaxJsonLength limits the produced JSON string; 10485760 is 10 × 1,048,576
            // characters, and a longer result makes Serialize throw.
            var serializer = new JavaScriptSerializer() { MaxJsonLength = 10485760 };
            string jsonableItem = serializer.Serialize(content);

            // The JSON text is sent as UTF-8 bytes, followed by the same write-then-close sequence
            // as in Request.
            byte[] byteArray = Encoding.UTF8.GetBytes(jsonableItem);

            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(url);

            HttpWReq.Method = "POST";
            HttpWReq.ContentType = "application/json";

            X509Certificate cert = CertificateFinder.FindDCSClientCertificate(certificateID);

            HttpWReq.ClientCertificates.Add(cert);
            HttpWReq.ServerCertificateValidationCallback = DCSCertificateValidationCallbackFactory.Create(logger);

            Stream newStream = HttpWReq.GetRequestStream();
            newStream.Write(byteArray, 0, byteArray.Length);
            newStream.Close();

            return HttpWReq;
        }

        /// <summary>
        /// GetResponse sends the request; for HttpWebRequest a non-success status code surfaces as
        /// a WebException rather than as a returned response.
        /// </summary>
        public static HttpWebResponse DoRequest(HttpWebRequest request)
        {
            return (HttpWebResponse)request.GetResponse();
        }

        public static string GetStringResponse(WebResponse response)
        {
            // Disposing the reader also disposes the response stream, so a response body can be
            // read only once.
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads the whole body into a string first, then maps it onto T with a
        /// JavaScriptSerializer in its default settings.
        /// </summary>
        public static T GetResponse<T>(WebResponse response)
        {
            string responseCnt = GetStringResponse(response);
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Deserialize<T>(responseCnt);
        }

        /// <summary>
        /// Replaces every occurrence of the braced placeholder with the value exactly as given,
        /// with no URL escaping; e.g. "/users/{id}" with ("id", "42") gives "/users/42", while a
        /// URL without "{id}" throws OnlineSetURLParameterException.
        /// </summary>
        public static string SetRequestURLParameter(string url,
                                                     string parameterName,
                                                     string parameterValue)
        {
            string toSearch = "{" + parameterName + "}";
            if (!url.Contains(toSearch))
            {
                throw new OnlineSetURLParameterException();
            }
            return url.Replace(toSearch,
                               parameterValue);
        }

        /// <summary>
        /// Hands status checking to a new WebResponseValidation on each call.
        /// </summary>
        public static void CheckRequestResult(HttpWebResponse response)
        {
            WebResponseValidation validator = new WebResponseValidation();
            validator.CheckRequestResult(response);
        }
    }
}
