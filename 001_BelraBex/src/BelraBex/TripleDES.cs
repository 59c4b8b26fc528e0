using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Net.NetworkInformation;

namespace BelraBex
{
  /// <summary>
  /// Encrypts and Decrypts passwords with 3DES algorithm
  /// </summary>
  internal class TripleDES
  {
    #region private members

    // Encryption key and initialization vector
    private byte[] _key;
    private byte[] _iv;

    /// <summary>
    /// One provider serves both directions, and each call builds a fresh transform from the stored
    /// key and IV.
    /// </summary>
    private TripleDESCryptoServiceProvider _des = new TripleDESCryptoServiceProvider();
    private UTF8Encoding _utf8 = new UTF8Encoding();

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="key">Encryption key</param>
    /// <param name="iv">Initialization vector</param>
    internal TripleDES(byte[] key, byte[] iv)
    {
      // The arrays are kept by reference. 3DES needs a 16- or 24-byte key and an 8-byte IV.
      _key = key;
      _iv = iv;
    }

    #endregion

    #region internal methods

    /// <summary>
    /// Encrypt the password
    /// </summary>
    /// <param name="text">Text to be encrypted</param>
    /// <returns>Encrypted text</returns>
    internal string Encrypt(string text)
    {
      byte[] input = _utf8.GetBytes(text);
      byte[] output = Transform(input, _des.CreateEncryptor(_key, _iv));
      // Base64 lets the ciphertext be stored as text. Decrypt accepts only this form and throws
      // FormatException otherwise.
      return Convert.ToBase64String(output);
    }
    /// <summary>
    /// Decrypt the password
    /// </summary>
    /// <param name="text">Text to be decrypted</param>
    /// <returns>Decrypted text</returns>
    internal string Decrypt(string text)
    {
      byte[] input = Convert.FromBase64String(text);
      byte[] output = Transform(input, _des.CreateDecryptor(_key, _iv));
      return _utf8.GetString(output);
    }

    #endregion

    #region private methods

    /// <summary>
    /// Transform the input using crypto service provider
    /// </summary>
    /// <param name="input">input</param>
    /// <param name="cryptoTransform">ICryptoTransform object</param>
    /// <returns>transformed data</returns>
    private byte[] Transform(byte[] input, ICryptoTransform cryptoTransform)
    {
      byte[] result = null;
      MemoryStream stream = null;
      CryptoStream cs = null;      
      try
      {
        stream = new MemoryStream();
        cs = new CryptoStream(stream, cryptoTransform, CryptoStreamMode.Write);        
        cs.Write(input, 0, input.Length);
        // FlushFinalBlock writes the padded last block, and without it the output lacks its final
        // block. When decrypting with a wrong key or damaged input, the padding error is thrown
        // here.
        cs.FlushFinalBlock();
        stream.Position = 0;
        result = stream.ToArray();
      }
      finally
      { 
        if(stream != null)
          stream.Close();
        if(cs != null)
          cs.Close();
      }
      return result;
    }

    #endregion
  }
}
