using System;
using System.Security.Cryptography;
using System.Text;

namespace WGST
{
    /// <summary>
    /// Protects the database password kept in the settings file for the current user (DPAPI), as Base64 text.
    /// </summary>
    public static class CipherSupport
    {
        public static string Encrypt(string PlainText)
        {
            byte[] vmBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(PlainText), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(vmBytes);
        }

        public static string Decrypt(string CipherText)
        {
            byte[] vmBytes = ProtectedData.Unprotect(Convert.FromBase64String(CipherText), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(vmBytes);
        }
    }
}
