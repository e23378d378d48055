using System;
using System.Security.Cryptography;
using System.Text;

namespace MDeposDoc
{
    /// <summary>
    /// Шифрование паролей в настройках: данные защищаются для текущего пользователя, ключевая строка
    /// служит дополнительной энтропией, поэтому чужой профиль или другой ключ значение не расшифруют.
    /// </summary>
    public static class MDeposCrypt
    {
        public static string Encrypt(string text, string key)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string text, string key)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }
    }
}
