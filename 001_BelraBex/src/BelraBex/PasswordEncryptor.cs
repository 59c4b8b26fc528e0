using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace BelraBex
{
  /// <summary>
  /// This class encrypts / decrypts connection passwords stored in
  /// reportsmartsagfile and pinnedfile.
  /// 
  /// 1. Encrypt it by 3DES algorithm with a fixed key and initialization vector.
  /// 2. Add "<code>:<salt value>:<machine ID>:<user input>:</code>" in front of user input password.
  ///    Salt value is a generated constant (for smartfile) of a env value (for pinnedfile) so to provide
  ///    predictability regardless of being re-installed.
  ///    Machine ID is to prevent passwords being used in a different machine.
  /// 3. When reading files, it decrypt the text by 3DES and parse the parts of the text.
  ///    If the salt value and machine ID match, return the password, otherwise return null.
  ///
  /// The machine ID is the physical address of the first network interface.
  ///  </summary>
  class PasswordEncryptor
  {
    // Fixed key and iv
    private static TripleDES _tripleDES = new TripleDES(
      new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 }, // 24 bytes key
      new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }); // 8 bytes iv

    #region internal methods

    /// <summary>
    /// Encrypt the password with salt value and machine ID
    /// </summary>
    /// <param name="password">password to encrypt</param>
    /// <param name="salt">salt value</param>
    /// <returns>encrypted password</returns>
    internal static string Encrypt(string password, string salt)
    {
      if (salt == null)
        salt = string.Empty;
      // Five characters of a new GUID make the ciphertext differ on each call for the same input.
      // Decrypt never checks them.
      string hash = Guid.NewGuid().ToString("N").Substring(0, 5);
      string encrypted = string.Format("{0}:{1}:{2}:{3}", hash, salt, GetMachineID(), password);
      return _tripleDES.Encrypt(encrypted);
    }

    /// <summary>
    /// Decrypt the password with salt value and machine ID
    /// </summary>
    /// <param name="password">password to decrypt</param>
    /// <param name="salt">salt value</param>
    /// <returns>decrypted password</returns>
    internal static string Decrypt(string password, string salt)
    {
      try
      {
        // At most four parts, so colons after the third stay in the password: "ab12c:s:id:p:w"
        // gives "p:w". A salt containing a colon shifts the later parts.
        string[] decrypted = _tripleDES.Decrypt(password).Split(new char[] { ':' }, 4);

        // assure correct format
        if (decrypted.Length != 4)
          return null;

        // check salt value
        if (salt != null && salt.Length > 0 && string.Compare(salt, decrypted[1], true) != 0)
          return null;

        // check machine ID
        if (!MatchMachineID(decrypted[2]))
          return null;

        return decrypted[3];
      }
      catch
      {
        // Bad Base64, a padding error or any other failure returns null, the same as a mismatch.
        return null;
      }
    }

    #endregion

    #region private methods

    /// <summary>
    /// Retrieve the First interafece machine ID
    /// </summary>
    /// <returns>String that represents the Physical Address for the first card network interface</returns>
    private static string GetMachineID()
    {
      try
      {
        NetworkInterface[] cards = NetworkInterface.GetAllNetworkInterfaces();

        // With no interfaces this index throws, and an empty machine ID is stored.
        return cards[0].GetPhysicalAddress().ToString();
      }
      catch
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Match given machine ID with machine ID of any card
    /// </summary>
    /// <param name="machineID">Physical Address</param>
    /// <returns>Just one of "true" or "false"</returns>
    private static bool MatchMachineID(string machineID)
    {
      try
      {
        NetworkInterface[] cards = NetworkInterface.GetAllNetworkInterfaces();
        for (int i = 0; i < cards.Length; i++)
        {
          // Every interface is checked, not only the first one GetMachineID uses, so a password
          // still decrypts when adapters are listed in another order. Case is ignored.
          if (string.Compare(machineID, cards[i].GetPhysicalAddress().ToString(), true) == 0)
            return true;
        }
      }
      catch (Exception e)
      {
        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.TripleDES.MatchMachineID", e.Message);
      }
      // Also reached when enumeration throws, so the password is rejected.
      return false;
    }

    #endregion

  }
}
