/*
 * Mutable data holder for a certificate identity, whose ID and Group the lookup service joins into
 * the subject it searches for.
 */
using Interfaces.Entities.Misc;

namespace CertificatesService.Classes
{
    public class KeyCertificateIdentity: IKeyCertificateIdentity
    {
        private int _Group;
        private int _ID;
        private byte[] _CertificateID;

        public KeyCertificateIdentity()
        {
        }

        public int Group { get => this._Group; set => this._Group = value; }

        public int ID { get => this._ID; set => this._ID = value; }

        /// <summary>
        /// The array reference is stored and returned as is, without copying.
        /// </summary>
        public byte[] CertificateID { get => this._CertificateID; set => this._CertificateID = value; }
    }
}
