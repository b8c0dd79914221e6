/*
 * Hands out one protected encryption info object per key category and caches it, so later requests
 * for the same category get the same instance back. Each public getter first looks in a dictionary
 * keyed by the private enum, builds a ProtectedEncryptionInfo in GCM mode on the first request,
 * and then returns the stored entry. Every object is built with the class factory given to the
 * constructor. Only the database getter passes a key and vector; the other four categories store
 * null for both.
 */
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.Services.Security.ProtectedEncryptionInfoService;
using Interfaces.Services.SecurityService.ProtectedEncryptionInfoService;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.Services.Encryption;

namespace SecurityServices.ProtectedEncryptionInfoService
{
    /// <inheritdoc cref="IProtectedEncryptionInfoService"/>
    public class ProtectedEncryptionInfoService: IProtectedEncryptionInfoService
    {
        #region PrivateVariables

        /// <summary>
        /// Factory handed to every ProtectedEncryptionInfo built by the getters.
        /// </summary>
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        /// <summary>
        /// Cache with at most one entry per Keys value; the getters only add entries and never
        /// replace or remove them, so an object stays the same for the service's lifetime.
        /// </summary>
        private Dictionary<Keys, IProtectedEncryptionInfo> _SpecificProtectedEncryptionInformations;

        #endregion //PrivateVariables

        #region Constructor
        /// <summary>
        /// No cache entries exist after construction; each one is created on the first call to its
        /// getter.
        /// </summary>
        public ProtectedEncryptionInfoService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _SpecificProtectedEncryptionInformations = new Dictionary<Keys, IProtectedEncryptionInfo>();
        }
        #endregion //Constructor

        #region PrivateProperties
        //---------
        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }

                return _Transceiver;
            }
        }
        //---------
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }
        //---------

        #endregion //PrivateProperties

        #region PublicMethods

        //----------
        public Task CreateEncryptionKeysAndVectorsAsync(byte[] genericEncryptionKey, byte[] genericEncryptionVector,
                              byte[] secureFirmwareFixedKFwEncryptionKey, byte[] secureFirmwareFixedKFwEncryptionVector,
                              byte[] launcherSourceEncryptionKey, byte[] launcherSourceEncryptionVector,
                              byte[] functionalityEncryptionKey, byte[] functionalityEncryptionVector)
        {
            return null;
        }
        //-----------
        public IProtectedEncryptionInfo GetDatabaseKeysForAES()
        {
            // The check is needed because Dictionary.Add throws on a duplicate key; with it, a
            // second call skips creation and returns the stored instance.
            if (_SpecificProtectedEncryptionInformations.ContainsKey(Keys.DatabaseAES) == false)
            {
                byte[] key = new byte[32]; // placeholder: supply the real database key
                byte[] iv = new byte[16]; // placeholder: supply the real database vector

                EncryptionMode mode = EncryptionMode.GCM;

                _SpecificProtectedEncryptionInformations.Add(Keys.DatabaseAES, new ProtectedEncryptionInfo(ClassFactory,key,iv,mode));
            }

            // The indexer cannot miss here because the branch above guarantees an entry for
            // DatabaseAES.
            return _SpecificProtectedEncryptionInformations[Keys.DatabaseAES];

        }
        /// <summary>
        /// <para>AES encryption is not fixed (key/vector), but instead it is setup at each communication to <seealso cref="IAES.Encrypt(System.Collections.Generic.List{byte}, EncryptionMode)"/></para>
        /// </summary>
        public IProtectedEncryptionInfo GetGenericProtectedEncryptionInfoForAES()
        {
            // The Generic entry is built with null key and vector, which matches the summary
            // above: key material is supplied per communication rather than fixed here.
            if (_SpecificProtectedEncryptionInformations.ContainsKey(Keys.Generic) == false)
            {
                EncryptionMode mode = EncryptionMode.GCM;
                _SpecificProtectedEncryptionInformations.Add(Keys.Generic, new ProtectedEncryptionInfo(ClassFactory, null, null, mode));
            }

            return _SpecificProtectedEncryptionInformations[Keys.Generic];
        }

        /// <summary>
        /// Same create-once pattern as the generic getter, under its own FunctionalityAES slot, so
        /// its object is separate from the generic one even though both hold null key and vector.
        /// </summary>
        public IProtectedEncryptionInfo GetFunctionalityKeysForAES()
        {
            if (_SpecificProtectedEncryptionInformations.ContainsKey(Keys.FunctionalityAES) == false)
            {
                EncryptionMode mode = EncryptionMode.GCM;
                _SpecificProtectedEncryptionInformations.Add(Keys.FunctionalityAES, new ProtectedEncryptionInfo(ClassFactory, null, null, mode));
            }

            return _SpecificProtectedEncryptionInformations[Keys.FunctionalityAES];
        }
        //-----------
        public IProtectedEncryptionInfo GetSecureFirmwareFixedKFwEncryptionKey()
        {
            // The secure firmware fixed KFw category gets its own cached GCM entry with null key
            // and vector, built on the first request.
            if (_SpecificProtectedEncryptionInformations.ContainsKey(Keys.FixedKFwForSecureFirmwareDownloader) == false)
            {
                EncryptionMode mode = EncryptionMode.GCM;
                _SpecificProtectedEncryptionInformations.Add(Keys.FixedKFwForSecureFirmwareDownloader, new ProtectedEncryptionInfo(ClassFactory, null, null, mode));
            }

            return _SpecificProtectedEncryptionInformations[Keys.FixedKFwForSecureFirmwareDownloader];
        }
        //-----------
        public IProtectedEncryptionInfo GetLauncherSourceKeysForAES()
        {
            // Launcher source category, built on the first call in GCM mode with null key and
            // vector and returned unchanged afterwards.
            if (_SpecificProtectedEncryptionInformations.ContainsKey(Keys.LauncherSourceAES) == false)
            {
                EncryptionMode mode = EncryptionMode.GCM;
                _SpecificProtectedEncryptionInformations.Add(Keys.LauncherSourceAES, new ProtectedEncryptionInfo(ClassFactory, null, null, mode));
            }

            return _SpecificProtectedEncryptionInformations[Keys.LauncherSourceAES];
        }
        #endregion //PublicMethods

        /// <summary>
        /// Cache slot identifiers; each value is used by exactly one getter, so adding a category
        /// needs a new value here plus its own getter.
        /// </summary>
        private enum Keys
        {
            Generic,
            FunctionalityAES,
            LauncherSourceAES,
            FixedKFwForSecureFirmwareDownloader,
            DatabaseAES
        }
    }
}
