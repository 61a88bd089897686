/*
 * Keeps mobile account passwords in the current user's registry, under MobileUser and the
 * lower-cased e-mail inside the product's software key. Each password is stored twice, encrypted
 * with TripleDES keyed by a hardware id joined to the database GUID. One copy uses a
 * baseboard-based id and the other a volume-based id.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core.Mobile {
  public static class PasswordCache {
    private const string MOBILE_USERS_KEY_NAME = "MobileUser";

    private static readonly RegistryProxy CurrentUserRegistryProxy;

    static PasswordCache() {
      CurrentUserRegistryProxy = RegistryProxy.GetSoftwareRegistryProxy(Registry.CurrentUser, new string[] { Product.ManufacturerId, Product.InternalName });
    }

    public static void RemovePassword(string eMail) {
      if(eMail == null)
        throw new ArgumentNullException("eMail");

      // On Windows, Path.Combine joins with a backslash, which the registry reads as a subkey
      // separator. Lower-casing makes the e-mail lookup ignore case.
      string key = Path.Combine(MOBILE_USERS_KEY_NAME, eMail.ToLower(CultureInfo.CurrentCulture));
      CurrentUserRegistryProxy.DeleteSubKeyTree(key);
    }

    public static string RetrievePassword(Guid databaseGUID, string eMail) {
      string result = null;
      string key = Path.Combine(MOBILE_USERS_KEY_NAME, eMail.ToLower(CultureInfo.CurrentCulture));
      // The interpolation gives the value name "0"; "1" holds the volume-keyed copy. When the
      // first copy is missing or decrypts to null, the second one is tried, so a change to one of
      // the two hardware ids can still be bridged.
      string str = CurrentUserRegistryProxy.ReadString(key, $"{0}");
      if(str != null)
        result = TripleDESEncryption.DecryptStringToString(str, HWFingerprint.BaseBoardBasedId + databaseGUID);
      if(result == null) {
        str = CurrentUserRegistryProxy.ReadString(key, $"{1}");
        if(str != null)
          result = TripleDESEncryption.DecryptStringToString(str, HWFingerprint.VolumeBasedId + databaseGUID);
      }
      return result;
    }

    public static void StorePassword(Guid databaseGUID, string eMail, string password) {
      if(eMail == null)
        throw new ArgumentNullException("eMail");

      eMail = eMail.ToLower(CultureInfo.CurrentCulture);
      string protected0 = TripleDESEncryption.EncryptStringToString(password, HWFingerprint.BaseBoardBasedId + databaseGUID);
      string protected1 = TripleDESEncryption.EncryptStringToString(password, HWFingerprint.VolumeBasedId + databaseGUID);
      string key = Path.Combine(MOBILE_USERS_KEY_NAME, eMail);
      CurrentUserRegistryProxy.Write(key, $"{0}", protected0);
      CurrentUserRegistryProxy.Write(key, $"{1}", protected1);
    }
  }
}
