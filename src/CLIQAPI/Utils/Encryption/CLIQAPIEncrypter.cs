/*
 * Encrypts and decrypts byte arrays with AES or DES in ECB, CBC or CFB mode, using a key and
 * optional IV held in CLIQAPIProtectedBytes. Encrypt and Decrypt pick a private routine by the
 * method fixed at construction, and that routine builds a fresh cipher object from the current
 * mode on every call. The key and IV are the only state shared between calls, and SetMode and
 * SetInitialVector change what the next call uses. If no IV was given, every call uses a zeroed IV
 * of one block. Any cipher failure comes back as a CLIQAPIEncryptionEncryptException.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using CLIQAPI.DatabaseCommands.Interfaces;
using CLIQAPI.Exceptions.Encryption;
using CLIQAPI.Types.Encryption;
using CLIQAPIUtils.DataProtection;

namespace CLIQAPI.Utils.Encryption
{
  /// <summary>
  /// A single instance can both encrypt and decrypt, because both directions read the same key, IV
  /// and mode fields.
  /// </summary>
  public class CLIQAPIEncrypter : IDisposable, ICLIQAPIDecrypter
  {
    // **********************
    // * Private properties *
    // **********************
    private CLIQAPIEncryptionMethod _Method = CLIQAPIEncryptionMethod.AES;
    private CLIQAPIEncryptionMode _Mode;
    private CLIQAPIProtectedBytes _EncryptionKey;
    /// <summary>
    /// Null means no IV was supplied: each call then uses a zeroed block, and the encrypt routines
    /// skip storing the IV back.
    /// </summary>
    private CLIQAPIProtectedBytes _IV;

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIEncrypter/CLIQAPIEncrypter[@name="01"]/*' />
    public CLIQAPIEncrypter(CLIQAPIEncryptionMethod method, CLIQAPIEncryptionMode mode, byte[] encryptionKey)
    {
      _Method = method;
      _Mode = mode;
      _EncryptionKey = new CLIQAPIProtectedBytes(encryptionKey);
      // With no IV, ECB and the other modes still run; both directions use the same zeroed IV, so
      // round trips through one instance match.
      _IV = null;
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIEncrypter/CLIQAPIEncrypter[@name="02"]/*' />
    public CLIQAPIEncrypter(CLIQAPIEncryptionMethod method, CLIQAPIEncryptionMode mode, byte[] encryptionKey, byte[] iv)
    {
      _Method = method;
      _Mode = mode;
      _EncryptionKey = new CLIQAPIProtectedBytes(encryptionKey);
      _IV = new CLIQAPIProtectedBytes(iv);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Method/*' />
    public CLIQAPIEncryptionMethod Method
    {
      get
      {
        return _Method;
      }
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Mode/*' />
    public CLIQAPIEncryptionMode Mode
    {
      get
      {
        return _Mode;
      }
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Encrypt/*' />
    public byte[] Encrypt(byte[] data)
    {
      // Method cannot change after construction, so an instance always uses the same algorithm and
      // only the mode can vary.
      switch (Method)
      {
        case CLIQAPIEncryptionMethod.DES:
          {
            return EncryptDES(data);
          }
        case CLIQAPIEncryptionMethod.AES:
          {
            return EncryptAES(data);
          }
      }

      // Reached for any method value other than DES or AES.
      throw new CLIQAPIEncryptionMethodNotValidException(null);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Decrypt/*' />
    public byte[] Decrypt(byte[] data)
    {
      switch (Method)
      {
        case CLIQAPIEncryptionMethod.DES:
          {
            return DecryptDES(data);
          }
        case CLIQAPIEncryptionMethod.AES:
          {
            return DecryptAES(data);
          }
      }

      throw new CLIQAPIEncryptionMethodNotValidException(null);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/SetInitialVector/*' />
    public void SetInitialVector(byte[] newIV)
    {
      // Takes effect from the next Encrypt or Decrypt call, and also turns on storing the IV back
      // after each encryption.
      _IV = new CLIQAPIProtectedBytes(newIV);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/GetInitialVector/*' />
    public byte[] GetInitialVector()
    {
      // Throws a NullReferenceException when no IV was set or after Dispose, because _IV is then
      // null.
      return _IV.GetData();
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/SetMode/*' />
    public void SetMode(CLIQAPIEncryptionMode mode)
    {
      // Checked only when the next call runs: DES accepts ECB and CBC only, and AES also accepts
      // CFB.
      _Mode = mode;
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPICryptography/Dispose/*' />
    public void Dispose()
    {
      // Only drops the references, so any later Encrypt or Decrypt fails on the null key and
      // surfaces as CLIQAPIEncryptionEncryptException.
      _EncryptionKey = null;
      _IV = null;
    }

    // *******************
    // * Private methods *
    // *******************
    private byte[] EncryptAES(byte[] data)
    {
      RijndaelManaged Rijndael = new RijndaelManaged();
      Rijndael.KeySize = 128;
      Rijndael.Padding = PaddingMode.None;
      // Zero padding is used only for lengths that are not whole blocks; for example 20 bytes
      // become 32, while 32 bytes stay 32 with no extra block.
      if (data.Length % 16 != 0)
      {
        Rijndael.Padding = PaddingMode.Zeros;
      }

      switch (Mode)
      {
        case CLIQAPIEncryptionMode.ECB:
          {
            Rijndael.Mode = CipherMode.ECB;
            break;
          }
        case CLIQAPIEncryptionMode.CBC:
          {
            Rijndael.Mode = CipherMode.CBC;
            break;
          }
        case CLIQAPIEncryptionMode.CFB:
          {
            // Full-block feedback, so the data is padded to whole blocks as in CBC.
            Rijndael.Mode = CipherMode.CFB;
            Rijndael.FeedbackSize = 128;
            break;
          }
        default:
          {
            // Thrown before the try block, so an invalid AES mode reaches the caller unwrapped.
            throw new CLIQAPIEncryptionModeNotValidException(null);
          }
      }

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
          // 16 bytes is one AES block, the IV length the cipher requires.
          IV = new byte[16];
        }

        ICryptoTransform ICT = Rijndael.CreateEncryptor(_EncryptionKey.GetData(), IV);
        // Keeps the cipher object's IV equal to the one actually used, because that property is
        // what gets stored back below.
        Rijndael.IV = IV;

        // Encrypt the bytes.
        using (MemoryStream MS = new MemoryStream())
        {
          using (CryptoStream CS = new CryptoStream(MS, ICT, CryptoStreamMode.Write))
          {
            // Leaving the inner using block flushes the final padded block into MS before ToArray
            // runs; MemoryStream.ToArray still works after the CryptoStream has closed it.
            CS.Write(data, 0, data.Length);
          }

          EncryptedData = MS.ToArray();
        }

        if (_IV != null)
        {
          // Stores a fresh protected copy of the same IV bytes, so later calls on this instance
          // reuse that IV rather than chaining from the last ciphertext block.
          _IV = new CLIQAPIProtectedBytes(Rijndael.IV);
        }

        return EncryptedData;
      }
      catch (Exception)
      {
        // The original exception is discarded and only this type reaches the caller.
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }

    /// <summary>
    /// Mirrors EncryptAES with the same mode table and IV rule, so it only reverses data produced
    /// with the same key, mode and IV.
    /// </summary>
    private byte[] DecryptAES(byte[] data)
    {
      RijndaelManaged Rijndael = new RijndaelManaged();
      Rijndael.KeySize = 128;

      switch (Mode)
      {
        case CLIQAPIEncryptionMode.ECB:
          {
            Rijndael.Mode = CipherMode.ECB;
            break;
          }
        case CLIQAPIEncryptionMode.CBC:
          {
            Rijndael.Mode = CipherMode.CBC;
            break;
          }
        case CLIQAPIEncryptionMode.CFB:
          {
            // Full-block feedback, so the data is padded to whole blocks as in CBC.
            Rijndael.Mode = CipherMode.CFB;
            Rijndael.FeedbackSize = 128;
            break;
          }
        default:
          {
            throw new CLIQAPIEncryptionModeNotValidException(null);
          }
      }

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
        // No padding is removed, so the output is as long as the input: a 20-byte plaintext
        // encrypted to 32 bytes decrypts to 32 bytes ending in 12 zero bytes.
        Rijndael.Padding = PaddingMode.None;

        // Decrypt the bytes.
        using (MemoryStream MS = new MemoryStream())
        {
          using (CryptoStream CS = new CryptoStream(MS, Rijndael.CreateDecryptor(_EncryptionKey.GetData(), IV), CryptoStreamMode.Write))
          {
            CS.Write(data, 0, data.Length);
            // Closing before ToArray flushes the last block; input that is not a multiple of 16
            // bytes fails here and is wrapped below.
            CS.Close();
          }

          DecryptedData = MS.ToArray();
        }

        return DecryptedData;
      }
      catch (Exception)
      {
        // Decryption failures use the same exception type as encryption.
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }

    /// <summary>
    /// The DES version of EncryptAES, with 8-byte blocks and no CFB mode.
    /// </summary>
    private byte[] EncryptDES(byte[] data)
    {
      DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
      DES.KeySize = 64;
      DES.Padding = PaddingMode.None;
      // For example, 13 bytes are zero-padded to 16, while 16 bytes pass through unchanged.
      if (data.Length % 8 != 0)
      {
        DES.Padding = PaddingMode.Zeros;
      }

      switch (Mode)
      {
        case CLIQAPIEncryptionMode.ECB:
          {
            DES.Mode = CipherMode.ECB;
            break;
          }
        case CLIQAPIEncryptionMode.CBC:
          {
            DES.Mode = CipherMode.CBC;
            break;
          }
        default:
          {
            throw new CLIQAPIEncryptionModeNotValidException(null);
          }
      }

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
          // 8 bytes is one DES block.
          IV = new byte[8];
        }

        ICryptoTransform ICT = DES.CreateEncryptor(_EncryptionKey.GetData(), IV);
        DES.IV = IV;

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
          // As in the AES routine, this stores the same IV bytes back instead of advancing them.
          _IV = new CLIQAPIProtectedBytes(DES.IV);
        }

        return EncryptedData;
      }
      catch (Exception)
      {
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }

    private byte[] DecryptDES(byte[] data)
    {
      // This try also covers the mode switch, so an invalid DES mode here turns into
      // CLIQAPIEncryptionEncryptException, while the other routines throw
      // CLIQAPIEncryptionModeNotValidException.
      try
      {
        DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
        DES.KeySize = 64;

        switch (Mode)
        {
          case CLIQAPIEncryptionMode.ECB:
            {
              DES.Mode = CipherMode.ECB;
              break;
            }
          case CLIQAPIEncryptionMode.CBC:
            {
              DES.Mode = CipherMode.CBC;
              break;
            }
          default:
            {
              throw new CLIQAPIEncryptionModeNotValidException(null);
            }
        }

        byte[] DecryptedData;
        byte[] IV;

        if (_IV != null)
        {
          IV = _IV.GetData();
        }
        else
        {
          IV = new byte[8];
        }
        // As with AES, zero fill from encryption stays at the end of the output.
        DES.Padding = PaddingMode.None;

        // Decrypt the bytes.
        using (MemoryStream MS = new MemoryStream())
        {
          using (CryptoStream CS = new CryptoStream(MS, DES.CreateDecryptor(_EncryptionKey.GetData(), IV), CryptoStreamMode.Write))
          {
            CS.Write(data, 0, data.Length);
            CS.Close();
          }

          DecryptedData = MS.ToArray();
        }

        return DecryptedData;
      }
      catch (Exception)
      {
        throw new CLIQAPIEncryptionEncryptException(null);
      }
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIEncrypter/GetStringFromByteArray/*' />
    private string GetStringFromByteArray(byte[] bytes)
    {
      // Reads the bytes as raw UTF-16 code units, two bytes per char: 4 bytes give 2 chars. An odd
      // length makes BlockCopy throw, because the char array holds one byte less.
      char[] ValueChars = new char[bytes.Length / sizeof(char)];
      System.Buffer.BlockCopy(bytes, 0, ValueChars, 0, bytes.Length);
      return new string(ValueChars);
    }

    /// <include file='..\..\..\..\..\CLIQWebServer\Doc.cliqapiutils.xml' path='CLIQAPIUtils/CLIQAPIEncrypter/GetStringFromByteArray/*' />
    private static byte[] GetBytesFromString(string str)
    {
      // Copies each char's two bytes in the machine's byte order, so "AB" gives 4 bytes, and an
      // empty string gives an empty array.
      byte[] Copy = new byte[str.Length * sizeof(char)];
      System.Buffer.BlockCopy(str.ToCharArray(), 0, Copy, 0, Copy.Length);
      return Copy;
    }
  }
}
