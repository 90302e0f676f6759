// Stand-in for com.Utility of the maker's shared library, which is not part of this program:
// the members that noodles calls, see README.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace com.Utility
{
    public static class CRegex
    {
        /// <summary>
        /// The text of an HTML fragment: tags and entities removed.
        /// </summary>
        public static string FilterHTML(this string html)
        {
            if (string.IsNullOrEmpty(html)) return "";
            string text = Regex.Replace(html, @"<script[\s\S]*?</script>|<style[\s\S]*?</style>|<[^>]*>", "", RegexOptions.IgnoreCase);
            return HttpUtility.HtmlDecode(text.Replace("&nbsp;", " "));
        }
    }

    public static class CryptTools
    {
        /// <summary>
        /// MD5 of the UTF-8 text, 32 upper-case hex digits.
        /// </summary>
        public static string GetMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }

    public static class WebHelp
    {
        /// <summary>
        /// The client's address.
        /// </summary>
        public static string GetIP()
        {
            HttpRequest request = HttpContext.Current.Request;
            return request.ServerVariables["REMOTE_ADDR"] ?? request.UserHostAddress ?? "";
        }
    }

    public static class cookieHelper
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("noodles-cookie-k");

        /// <summary>
        /// Writes a cookie that lasts the given minutes.
        /// </summary>
        public static void SetCookie(string name, string value, int expires)
        {
            HttpCookie cookie = new HttpCookie(name, value);
            cookie.Path = "/";
            cookie.Expires = DateTime.Now.AddMinutes(expires);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// The value of a request cookie, or null.
        /// </summary>
        public static string GetCookie(string name)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            return cookie == null ? null : cookie.Value;
        }

        public static string EncryptCookie(string plain)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] data = Encoding.UTF8.GetBytes(plain);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                byte[] all = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(all, 0);
                cipher.CopyTo(all, aes.IV.Length);
                return HttpServerUtility.UrlTokenEncode(all);
            }
        }

        /// <summary>
        /// Reads back what EncryptCookie wrote; null when it cannot.
        /// </summary>
        public static string DecryptCookie(string encrypted)
        {
            try
            {
                byte[] all = HttpServerUtility.UrlTokenDecode(encrypted);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Key;
                    byte[] iv = new byte[16];
                    Array.Copy(all, iv, 16);
                    aes.IV = iv;
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// User groups.
    /// </summary>
    public enum Enumgrous
    {
        Customer,
        Personal,
        Enterprise
    }

    /// <summary>
    /// Stand-in for the site's domain licence check. It licenses no domain: dommain() lists no
    /// licensed host and doname() gives the refusal text. No setting passes it.
    /// </summary>
    public static class api
    {
        public static string dommain()
        {
            return "";
        }

        public static string doname()
        {
            return "该域名未获得授权";
        }
    }
}
