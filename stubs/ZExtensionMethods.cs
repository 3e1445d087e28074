// Stand-in for the string methods of Z.ExtensionMethods (not served): the few that the plug-in calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static string Left(this string @this, int length)
        {
            return length < @this.Length ? @this.Substring(0, length) : @this;
        }

        public static string Right(this string @this, int length)
        {
            return length < @this.Length ? @this.Substring(@this.Length - length) : @this;
        }

        public static string GetBetween(this string @this, string before, string after)
        {
            int start = @this.IndexOf(before, StringComparison.Ordinal);
            int end = start < 0 ? -1 : @this.IndexOf(after, start + before.Length, StringComparison.Ordinal);
            return end < 0 ? "" : @this.Substring(start + before.Length, end - start - before.Length);
        }

        public static string[] Split(this string @this, string separator, StringSplitOptions option)
        {
            return @this.Split(new[] { separator }, option);
        }

        // The key names the RSA key container, which keeps its key across runs.
        private static RSACryptoServiceProvider Rsa(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? "ZExtensionMethods" : key });
        }

        public static string EncryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), false));
            }
        }

        public static string DecryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), false));
            }
        }
    }
}
