/*
 * Encrypts and decrypts byte arrays with AES-256 in CBC mode. The key and optional IV are kept in
 * CLIQAPIProtectedBytes, and every call builds a new cipher object from them. Encryption adds
 * PKCS7 padding, but decryption removes none, so callers get the padding bytes back. Any cipher
 * failure surfaces as CLIQAPIEncryptionEncryptException.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using CLIQAPI.Exceptions.Encryption;
using CLIQAPIUtils.DataProtection;

namespace CLIQAPI.Utils.Encryption
{
  public class CLIQAPIRemotePDEncrypter : IDisposable
  {
    // **********************
    // * Private properties *
    // **********************
    private CLIQAPIProtectedBytes _EncryptionKey;
    /// <summary>
    /// Null means each call uses a zeroed 16-byte IV and skips storing the IV back.
    /// </summary>
    private CLIQAPIProtectedBytes _IV;

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/CLIQAPIRemotePDEncrypter[@name="01"]/*' />
    public CLIQAPIRemotePDEncrypter(byte[] encryptionKey)
    {
      _EncryptionKey = new CLIQAPIProtectedBytes(encryptionKey);
      _IV = null;
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/CLIQAPIRemotePDEncrypter[@name="02"]/*' />
    public CLIQAPIRemotePDEncrypter(byte[] encryptionKey, byte[] iv)
    {
      _EncryptionKey = new CLIQAPIProtectedBytes(encryptionKey);
      _IV = new CLIQAPIProtectedBytes(iv);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/SetInitialVector/*' />
    public void SetInitialVector(byte[] newIV)
    {
      _IV = new CLIQAPIProtectedBytes(newIV);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/GetInitialVector/*' />
    public byte[] GetInitialVector()
    {
      // Throws a NullReferenceException if no IV was set or after Dispose.
      return _IV.GetData();
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Dispose/*' />
    public void Dispose()
    {
      // Only clears the references; a later Encrypt or Decrypt then fails on the null key and is
      // wrapped as CLIQAPIEncryptionEncryptException.
      _EncryptionKey = null;
      _IV = null;
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/Encrypt/*' />
    public byte[] Encrypt(byte[] data)
    {
      RijndaelManaged Rijndael = new RijndaelManaged();
      Rijndael.KeySize = 256;
      // PKCS7 always adds 1 to 16 bytes: 20 bytes encrypt to 32, and 32 bytes encrypt to 48.
      Rijndael.Padding = PaddingMode.PKCS7;
      Rijndael.Mode = CipherMode.CBC;

      try
      {
        byte[] EncryptedData;
        byte[] IV;

        if (_IV != null)
        {
          IV = _IV.GetData();
        }
        else
        {
          // One zeroed AES block, so both directions agree when no IV was set.
          IV = new byte[16];
        }

        ICryptoTransform ICT = Rijndael.CreateEncryptor(_EncryptionKey.GetData(), IV);
        Rijndael.IV = IV;

        // Encrypt the bytes.
        using (MemoryStream MS = new MemoryStream())
        {
          using (CryptoStream CS = new CryptoStream(MS, ICT, CryptoStreamMode.Write))
          {
            CS.Write(data, 0, data.Length);
          }

          EncryptedData = MS.ToArray();
        }

        if (_IV != null)
        {
          // Stores the same IV bytes again, so repeated calls on one instance reuse the same IV.
          _IV = new CLIQAPIProtectedBytes(Rijndael.IV);
        }

        return EncryptedData;
      }
      catch (Exception)
      {
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIRemotePDEncrypter/Decrypt/*' />
    public byte[] Decrypt(byte[] data)
    {
      RijndaelManaged Rijndael = new RijndaelManaged();
      Rijndael.KeySize = 256;
      Rijndael.Mode = CipherMode.CBC;

      try
      {
        byte[] DecryptedData;
        byte[] IV;

        if (_IV != null)
        {
          IV = _IV.GetData();
        }
        else
        {
          IV = new byte[16];
        }
        // With no padding removal, a 20-byte plaintext decrypts to 32 bytes whose last 12 bytes
        // each hold the value 12, and the caller must strip them.
        Rijndael.Padding = PaddingMode.None;

        // Decrypt the bytes.
        using (MemoryStream MS = new MemoryStream())
        {
          using (CryptoStream CS = new CryptoStream(MS, Rijndael.CreateDecryptor(_EncryptionKey.GetData(), IV), CryptoStreamMode.Write))
          {
            CS.Write(data, 0, data.Length);
            // Flushes the last block before ToArray; input whose length is not a multiple of 16
            // fails here.
            CS.Close();
          }

          DecryptedData = MS.ToArray();
        }

        return DecryptedData;
      }
      catch (Exception)
      {
        // The original exception is discarded, and decryption failures share the encrypt exception
        // type.
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }
  }
}
