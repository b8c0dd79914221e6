/*
 * Reads X.509 certificates from Windows certificate stores and turns them into
 * CertificateInformationSO objects. A certificate's ID is its GetCertHash value, which
 * GenerateCertificateInformation stores and GetCertificateFromID compares against, so an ID looks
 * its certificate up again. Subject and issuer fields come from a plain text scan of the
 * distinguished-name strings. A filter keeps only store certificates whose subject and issuer
 * fields equal fixed names.
 */
namespace OnlineSOUtils.Utils
{
    using CustomExceptions.Certificates;
    using CustomExceptions.Certificates.Base;
    using OnlineSOs.Entities;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Security.Cryptography.X509Certificates;

    public static class CertificateUtilities
    {
        /// <summary>
        /// Placeholder information with empty strings, the widest possible date range and a
        /// zero-length ID.
        /// </summary>
        public static CertificateInformationSO GetEmptyCertificationInformation()
        {
            return new CertificateInformationSO
            {
                Name = string.Empty,
                Issuer = string.Empty,
                ValidFrom = DateTime.MinValue,
                ValidTo = DateTime.MaxValue,
                ID = new byte[] { }
            };
        }

        /// <summary>
        /// A null or empty ID yields null rather than an exception. A known ID is looked up only in
        /// the LocalMachine personal store.
        /// </summary>
        public static CertificateInformationSO GetCertificateInformationFromID(byte[] certificateID)
        {
            try
            {
                if (certificateID == null)
                {
                    return null;
                }

                if (certificateID.Length == 0)
                {
                    return null;
                }

                // GetCertificateFromID turns any store failure into null, so such failures surface
                // here as CertificateIDNotFoundException.
                X509Certificate2 foundCertificate = GetCertificateFromID(StoreName.My, StoreLocation.LocalMachine, certificateID);

                if (foundCertificate == null)
                {
                    throw new CertificateIDNotFoundException();
                }

                return GenerateCertificateInformation(foundCertificate);
            }
            catch (CertificateIDNotFoundException)
            {
                // The not-found exception passes through unchanged, while every other exception is
                // wrapped in CertificateException.
                throw;
            }
            catch (Exception ex)
            {
                throw new CertificateException(ex);
            }
        }

        /// <summary>
        /// An empty list means no certificate matched, while null means opening or reading the
        /// store threw. The store is closed in the finally block even when the list is returned.
        /// </summary>
        public static List<X509Certificate2> GetValidCertificatesForDCS(StoreName storeName, StoreLocation storeLocation)
        {
            try
            {
                List<X509Certificate2> returnList = new List<X509Certificate2>();

                X509Store store = new X509Store(storeName, storeLocation);

                store.Open(OpenFlags.ReadOnly);
                try
                {
                    X509Certificate2Collection collection = store.Certificates;
                    foreach (X509Certificate2 certificate in collection)
                    {
                        if (IsValidCertificateForDCS(certificate))
                        {
                            returnList.Add(certificate);
                        }
                    }
                    return returnList;
                }
                finally
                {
                    store.Close();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Name is the subject's CN value. Issuer is its OU and O values joined by a comma: for an
        /// issuer of "CN=Root, OU=Unit, O=Org" the result is "Unit, Org". Both validity dates are
        /// parsed from the certificate's date strings with the current culture.
        /// </summary>
        public static CertificateInformationSO GenerateCertificateInformation(X509Certificate certificate)
        {
            try
            {
                return new CertificateInformationSO
                {
                    Name = ParseCertificateDataInfo(certificate.Subject, "CN"),
                    Issuer = ParseCertificateDataInfo(certificate.Issuer, "OU") + ", " + ParseCertificateDataInfo(certificate.Issuer, "O"),
                    ValidFrom = DateTime.Parse(certificate.GetEffectiveDateString()),
                    ValidTo = DateTime.Parse(certificate.GetExpirationDateString()),
                    ID = certificate.GetCertHash()
                };
            }
            catch (Exception ex)
            {
                throw new CertificateException(ex);
            }
        }

        /// <summary>
        /// All five fields must equal the fixed values exactly, using ordinal, case-sensitive
        /// comparison. A missing field parses to null and so fails its check.
        /// </summary>
        private static bool IsValidCertificateForDCS(X509Certificate2 certificate)
        {
            if (ParseCertificateDataInfo(certificate.Subject, "O") != "HEIMDAL")
            {
                return false;
            }

            if (ParseCertificateDataInfo(certificate.Subject, "OU") != "HeimdalServerClient")
            {
                return false;
            }

            if (ParseCertificateDataInfo(certificate.Issuer, "O") != "RENVETEC BELDERIA AB")
            {
                return false;
            }

            if (ParseCertificateDataInfo(certificate.Issuer, "OU") != "RENVETEC BELDERIA")
            {
                return false;
            }

            if (ParseCertificateDataInfo(certificate.Issuer, "CN") != "Heimdal_CA")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the value after the first occurrence of the key followed by '=', up to the next
        /// comma, or null if that text is absent. Trace for "CN=Srv, OU=Unit, O=Org" with key "OU":
        /// the index is 9, the tail is "OU=Unit, O=Org", the cut at the comma leaves "OU=Unit", and
        /// dropping 3 characters gives "Unit".
        /// </summary>
        private static string ParseCertificateDataInfo(string certificateData, string dataToFind)
        {
            int index = certificateData.IndexOf(dataToFind + "=");

            if (index == -1)
            {
                return null;
            }

            string parsedString = certificateData.Substring(index, certificateData.Length - index);

            index = parsedString.IndexOf(',');

            if (index != -1)
            {
                parsedString = parsedString.Substring(0, index);
            }

            // This skips the key and its '=' sign. The value keeps any characters up to the comma,
            // so a value that itself contains a comma is cut short.
            parsedString = parsedString.Substring(dataToFind.Length + 1);

            return parsedString;
        }

        /// <summary>
        /// Scans every certificate in the store, in order, and returns the first whose hash matches
        /// the ID byte for byte. Null means no match or an exception.
        /// </summary>
        private static X509Certificate2 GetCertificateFromID(StoreName storeName, StoreLocation storeLocation, byte[] certificateID)
        {
            try
            {
                X509Store store = new X509Store(storeName, storeLocation);

                store.Open(OpenFlags.ReadOnly);
                try
                {
                    foreach (X509Certificate2 certificate in store.Certificates)
                    {
                        byte[] certificateHash = certificate.GetCertHash();

                        if (certificateID.SequenceEqual(certificateHash))
                        {
                            return certificate;
                        }
                    }

                    return null;
                }
                finally
                {
                    store.Close();
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
