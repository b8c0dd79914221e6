/*
 * Checks whether the current user's personal certificate store holds a certificate matching an
 * identity, scanning the store on a task started through the task factory so the caller can await
 * it.
 */
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace CertificatesService
{
    public class CertificatesService : ICertificatesService
    {
        private IClassFactory _ClassFactory;

        public CertificatesService(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
        }

        private IClassFactory ClassFactory { get => this._ClassFactory; }

        public async Task<bool> ExistsKeyCertificate(IKeyCertificateIdentity keyCertificateIdentity)
        {
            return await Task.Factory.StartNew<bool>(() =>
            {
                X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                x509Store.Open(OpenFlags.ReadOnly);
                // The subject is compared as the whole string against ID, a dot and Group, so ID 5
                // and Group 2 match only a Subject of exactly "5.2".
                foreach (X509Certificate x509Certificate in x509Store.Certificates)
                    if (keyCertificateIdentity.ID.ToString() + "." + keyCertificateIdentity.Group.ToString() == x509Certificate.Subject)
                        return true;
                // Reached when the store is empty or no subject matched.
                return false;
            });
        }
    }
}
