/*
 * Provides the WCF transport settings and the X.509 certificates for calls to the Alvelio service.
 * GenerateAlvelioServiceBinding builds an HTTPS binding that authenticates with a client
 * certificate, and GetServerCertificate fetches the certificate the server presents. Client
 * certificates are looked up in the current user's personal store and cached in static fields,
 * together with the company, F code, group and uid they were found for. FindCertificateForKey or
 * SetClientCertificatePaperKeys must fill that cache before GetClientCertificate can return
 * anything, and the cache is shared across the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using Conversions.BRISANIA.General;
using CustomExceptions.Certificates;
using UIModel.Certificates;

namespace TransceiversUtils.Online
{
    public static class BindingFactory
    {
        /// <summary>
        /// Cached client certificate; it is null until set, and null again after a lookup that
        /// found no match.
        /// </summary>
        private static X509Certificate2 _ClientCertificate;
        /// <summary>
        /// The key the cached certificate was last looked up for; FindCertificateForKey compares
        /// the incoming key against these fields to decide whether to search again.
        /// </summary>
        private static CLIQAPIAACompany _AACompany;
        private static CLIQAPIFCode _FCode;
        private static int _Group;
        private static int _Uid;

        static BindingFactory()
        {

        }

        /// <summary>
        /// Transport mode means HTTPS with certificate client credentials. The message size and
        /// reader quotas are 5,242,880 bytes (5 × 1024 × 1024). The open, receive and close
        /// timeouts are 55 seconds each, while the send timeout keeps the binding default.
        /// </summary>
        public static WSHttpBinding GenerateAlvelioServiceBinding()
        {
            var binding =
                new WSHttpBinding
                {
                    Security =
                    {
                        Mode = SecurityMode.Transport,
                        Transport =
                        {
                            ClientCredentialType = HttpClientCredentialType.Certificate
                        }
                    },
                    MaxReceivedMessageSize = 5242880,
                    OpenTimeout = new TimeSpan(0,0,55),
                    ReceiveTimeout = new TimeSpan(0,0,55),
                    CloseTimeout = new TimeSpan(0,0,55),
                    ReaderQuotas = { MaxBytesPerRead = 5242880, MaxStringContentLength = 5242880, MaxArrayLength = 5242880}
                };
            return binding;
        }

        public static X509Certificate2 GetServerCertificate(string endpointUri)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(endpointUri.Substring(0, endpointUri.Length - 1));
                var resp = (HttpWebResponse)req.GetResponse();
                resp.Close();
                return new X509Certificate2(req.ServicePoint.Certificate);
            }
            catch (Exception e)
            {
                // Any failure, including an HTTP error status that makes GetResponse throw,
                // surfaces as CertificateClientAndServerNotAuthenticatedException.
                throw new CertificateClientAndServerNotAuthenticatedException(e);
            }
        }

        /// <summary>
        /// Returns the cached certificate only and never searches the store. A missing certificate
        /// and an expired one raise different exceptions.
        /// </summary>
        public static X509Certificate2 GetClientCertificate()
        {
            if (_ClientCertificate == null)
            {
                throw new ClientCertificateNotValidException();
            }
            if (!IsCertificateStillValid(_ClientCertificate))
            {
                throw new ClientCertificateIsExpiredException();
            }
            return _ClientCertificate;
        }

        /// <summary>
        /// Searches the store when nothing is cached or when any of the four key values differs
        /// from the last call, then records the new key. A failed search caches null, so the next
        /// call searches again even with the same key. A certificate set through
        /// SetClientCertificatePaperKeys is returned here as long as the key matches the previously
        /// stored one.
        /// </summary>
        public static X509Certificate2 FindCertificateForKey(CLIQAPIAACompany aaCompany, CLIQAPIFCode fCode, int group, int uid)
        {
            if(_ClientCertificate == null)
            {
                _ClientCertificate = ObtainClientCertificate(aaCompany, fCode, group, uid);
            }
            else if(_AACompany != aaCompany || _FCode != fCode || _Group != group || _Uid != uid)
            {
                _ClientCertificate = ObtainClientCertificate(aaCompany, fCode, group, uid);
            }
            _AACompany = aaCompany;
            _FCode = fCode;
            _Group = group;
            _Uid = uid;
            return _ClientCertificate;
        }

        /// <summary>
        /// Lists each current-user certificate with an Alvelio organisation whose serial number
        /// parses to group 65535 and the TLS client F code. It skips expired certificates and any
        /// subject that GetTokenKeyCertificateCLIQIdentity cannot parse. The store is closed in
        /// finally, even when an exception occurs.
        /// </summary>
        public static FindCertificatesForUseWithPaperKeysResult FindCertificateForUseWithPaperKeys()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                FindCertificatesForUseWithPaperKeysResult result = new FindCertificatesForUseWithPaperKeysResult();
                // FindBySubjectName matches a substring of the subject. The check for "O=ALVELIO"
                // below narrows the matches to the organisation field, and it is case-sensitive.
                X509Certificate2Collection tempH = store.Certificates.Find(X509FindType.FindBySubjectName, "Alvelio", false);
                for(int i = 0; i < tempH.Count; i++)
                {
                    X509Certificate2 temp = tempH[i];
                    if (temp.Subject.IndexOf("O=ALVELIO") != -1)
                    {
                        TokenKeyCertificateCLIQIdentity tokenKeyCertificateCLIQIdentity =
                            GetTokenKeyCertificateCLIQIdentity(temp.Subject);
                        if (tokenKeyCertificateCLIQIdentity != null && tokenKeyCertificateCLIQIdentity.Group == 65535 && tokenKeyCertificateCLIQIdentity.FCode == Types.General.CLIQFCode.F_CODE_TLS_CLIENT)
                        {
                            if(IsCertificateStillValid(temp))
                            {
                                result.AddCertificate(tokenKeyCertificateCLIQIdentity.AACode,
                                    tokenKeyCertificateCLIQIdentity.FCode, tokenKeyCertificateCLIQIdentity.Group,
                                    tokenKeyCertificateCLIQIdentity.UID, temp);
                            }
                        }
                    }
                }
                return result;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Replaces the cached certificate without touching the stored key fields and without
        /// checking expiry; GetClientCertificate checks expiry later.
        /// </summary>
        public static void SetClientCertificatePaperKeys(X509Certificate2 certificate)
        {
            _ClientCertificate = certificate;
        }

        /// <summary>
        /// A null certificate counts as invalid. Only the end date is compared, against local time,
        /// and a NotAfter exactly equal to now already counts as expired.
        /// </summary>
        public static bool IsCertificateStillValid(X509Certificate2 certificate)
        {
            if(certificate == null)
            {
                return false;
            }
            if(certificate.NotAfter <= DateTime.Now)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the certificate ends within 14 days from now, and also when it has already
        /// expired. For example, a NotAfter 10 days ahead gives now + 14 days ≥ NotAfter, so true,
        /// while 20 days ahead gives false.
        /// </summary>
        public static bool IsCertificateCloseToExpire(X509Certificate2 certificate)
        {
            var tcert = certificate.NotAfter;
            if (DateTime.Now.AddDays(14) >= tcert)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses the subject string. The OU value up to the next comma becomes the company code
        /// through a byte conversion, and the SERIALNUMBER value up to the next comma is split on
        /// '-' into F code, group and uid. A subject containing "OU=7, SERIALNUMBER=3-65535-42,
        /// O=ALVELIO" gives OU 7 and parts 3, 65535 and 42. Returns null if OU is absent, if the
        /// serial does not have exactly three parts, or if any read or conversion throws.
        /// </summary>
        private static TokenKeyCertificateCLIQIdentity GetTokenKeyCertificateCLIQIdentity(string subject)
        {
            try
            {
                TokenKeyCertificateCLIQIdentity identity = new TokenKeyCertificateCLIQIdentity();
                int index = subject.IndexOf("OU=");
                if(index == -1)
                {
                    return null;
                }
                string tmp = "";
                index += 3;
                // The scan stops only at a comma, so a value at the very end of the subject runs
                // past the string and throws, and the catch turns that into null.
                for (;
                    subject[index] != ',';
                    index++)
                {
                    tmp += subject[index];
                }
                identity.AACode = AACompanyConversions.ByteToAACompanyCode(Convert.ToByte(tmp));
                index = subject.IndexOf("SERIALNUMBER=");
                index += 13;
                tmp = "";
                for (;
                    subject[index] != ',';
                    index++)
                {
                    tmp += subject[index];
                }
                string[] idParts = tmp.Split('-');
                if (idParts.Length != 3)
                {
                    return null;
                }
                // The first part must fit in a byte; a value such as 300 makes Convert.ToByte
                // throw, and the method returns null.
                identity.FCode = CLIQFCodeConversions.IntToCLIQFCode(Convert.ToByte(idParts[0]));
                identity.Group = Convert.ToInt32(idParts[1]);
                identity.UID = Convert.ToInt32(idParts[2]);
                return identity;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first store match, or null. Each subject value must match whole, up to the
        /// comma that ends it, so "OU=1" does not match "OU=12", and the serial "1-2-3" does not
        /// match "1-2-34". The store order decides which one wins.
        /// </summary>
        private static X509Certificate2 ObtainClientCertificate(CLIQAPIAACompany aaCompany, CLIQAPIFCode fCode, int group, int uid)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection tempH = store.Certificates.Find(X509FindType.FindBySubjectName, "Alvelio", false);
                List<X509Certificate2> tmpCol = new List<X509Certificate2>();
                for (int i = 0; i < tempH.Count; i++)
                {
                    X509Certificate2 temp = tempH[i];
                    if (temp.Subject.IndexOf("O=ALVELIO") != -1)
                    {
                        // Appending a comma to the subject gives its last field a closing comma
                        // too, so it can be matched the same way as the others. Company code 7,
                        // for example, searches for "OU=7,".
                        if ((temp.Subject + ",").IndexOf("OU=" + CLIQAPIConversions.AACompanyCodeToByte(aaCompany).ToString() + ",") != -1)
                        {
                            // With F code byte 3, group 65535 and uid 42, the serial searched for
                            // is "3-65535-42".
                            string sN = CLIQAPIConversions.CLIQAPIFCodeToByte(fCode) + "-" + group + "-" + uid;
                            if ((temp.Subject + ",").IndexOf("SERIALNUMBER=" + sN + ",") != -1)
                            {
                                tmpCol.Add(temp);
                            }
                        }
                    }
                }

                if (tmpCol.Count > 0)
                {
                    return tmpCol[0];
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                store.Close();
            }
        }
    }
}
