/*
 * Keeps a per-user identifier under a fixed HKCU registry key, creating it on first request as a
 * new GUID. It also offers string read and write helpers for that key that turn any failure into
 * an empty string or false, a routine that increments the trailing number of a code, and Triple
 * DES encryption returned as Base64.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DALTEVIA
{
    public static class CSabit
    {
        static string RegPath = "Software\\TELVENOR\\DALTEVIA";
        public static string GetMacListAddressGuid()
        {
            string sonuc = RegOku("id");
            // An empty result covers both a missing value and a failed read. A new GUID is written
            // and read back, so if the write fails the method returns an empty string.
            if (sonuc == "")
            {
                sonuc = Guid.NewGuid().ToString();
                Regyaz("id", sonuc);
                sonuc = RegOku("id");
            }
            return sonuc;
        }

        public static string RegOku(string Parametre)
        {
            try
            {
                // A missing key or value makes OpenSubKey or GetValue yield null, and the
                // resulting exception is caught below.
                return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegPath).GetValue(Parametre).ToString();
            }
            catch
            {
                return "";
            }
        }

        public static bool Regyaz(string Parametre, string Deger)
        {
            try
            {
                // CreateSubKey opens the key if it already exists, so writing again overwrites the
                // value.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegPath, Microsoft.Win32.RegistryKeyPermissionCheck.Default).SetValue(Parametre, Deger);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static string KodArtir(string Str)
        {
            string sonuc = Str;
            Str = Str.Replace('-', '~');
            // Tries suffixes from longest to shortest and increments the first that is all digits,
            // padded to its old width. For example, "AB-009" becomes "AB-010" and "A99" becomes
            // "A100". With no digit suffix, as in "AB" or "", a "0" is appended.
            for (int i = 0; i < Str.Length; i++)
            {
                string kod = Str.Substring(i);
                try
                {
                    int deger = int.Parse(kod, System.Globalization.NumberStyles.None);
                    // The prefix is taken from the unaltered input, so its dashes are kept.
                    Str = sonuc.Substring(0, i);
                    deger++;
                    Str += deger.ToString().PadLeft(kod.Length, '0');
                    return Str;
                }
                catch
                {
                }
            }
            Str = Str.Replace('~', '-');
            Str += "0";
            return Str;
        }
        public static string Encrypt(string sifre)
        {
            byte[] byteArray = Encoding.UTF8.GetBytes(sifre);
            using (var cryptoMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                // The 16-byte MD5 hash of a fixed string serves as the key. In ECB mode equal
                // inputs always give equal Base64 output.
                byte[] byteHash = cryptoMD5.ComputeHash(Encoding.UTF8.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"));

                using (var tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider() { Key = byteHash, Mode = System.Security.Cryptography.CipherMode.ECB, Padding = System.Security.Cryptography.PaddingMode.PKCS7 })
                {
                    using (var cTransform = tdes.CreateEncryptor())
                    {
                        byte[] transformedBytes = cTransform.TransformFinalBlock(byteArray, 0, byteArray.Length);
                        return Convert.ToBase64String(transformedBytes);
                    }
                }
            }
        }
    }
}
