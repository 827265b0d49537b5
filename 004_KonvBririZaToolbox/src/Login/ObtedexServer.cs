/*
 * Checks a user name and password against a token server whose base address is read from the
 * current user's registry. Login first handles the missing-user and domain shortcut cases. It then
 * calls a module-security endpoint and posts a password-grant form to the token endpoint. Apart
 * from the shortcut, it returns true only when that post answers 200 OK. The dbid given to the
 * constructor selects the registry subkey that LoadValue reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using KonvToolbox;
using Microsoft.Win32;

namespace KonvBririZaToolbox.Login
{
    public class ObtedexServer
    {
        private readonly string _dbid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ObtedexServer" /> class.
        /// </summary>
        /// <param name="dbid"></param>
        public ObtedexServer(string dbid)
        {
            _dbid = dbid;
        }

        /// <summary>
        ///     Login to obtedex server
        /// </summary>
        /// <param name="serviceno"></param>
        /// <param name="dlgUser"></param>
        /// <param name="dlgPassword"></param>
        /// <param name="forcelogin"></param>
        /// <returns></returns>
        public bool Login(string serviceno, string dlgUser, string dlgPassword, bool forcelogin)
        {
            if (string.IsNullOrEmpty(dlgUser))
                return false;

            // Without forcelogin, the user name sysop in any letter case is accepted with no
            // password when the AdHelper domain check succeeds. Passing forcelogin = true sends it
            // through the password steps below instead.
            if (!forcelogin && AdHelper.IsValdafenDomain() && dlgUser.ToLower().Equals("sysop")) // Valdafen user in active directory
                return true;

            if (string.IsNullOrEmpty(dlgPassword))
                return false;

            try
            {
                var serveradress = LoadValue();
                var username = dlgUser;
                var psw = dlgPassword;
                var clientId = "YOUR_CLIENT_ID";

                var c = new HttpClient();

                // The response body is never read and only its status matters. A non-success code
                // makes EnsureSuccessStatusCode throw, so Login returns false before any
                // credentials are sent. Result blocks until the call finishes.
                var requestApiSecurity = c.GetAsync(Combine(serveradress, "/api/generelt/modulsikkerhed")).Result;
                requestApiSecurity.EnsureSuccessStatusCode();

                // The same timestamp string is sent in clear before the '@' and hashed together
                // with serviceno, so both halves of the secret come from this one value.
                string timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);

                // client_secret takes the form timestamp + '@' + 32 upper-case hex digits, which
                // are the MD5 of serviceno followed by the timestamp.
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    {"grant_type", "password"},
                    {"scope", "api offline_access"},
                    {"client_id", clientId},
                    {"client_secret", timestamp + "@" + Encrypt(serviceno + timestamp)},
                    {"username", username},
                    {"password", psw}
                });

                Uri requestUrl = Combine(serveradress, "/identityserverservice/connect/token");

                HttpResponseMessage response = c.PostAsync(requestUrl, form).Result;
                response.EnsureSuccessStatusCode();

                // EnsureSuccessStatusCode has already thrown for non-2xx codes. A 2xx code other
                // than 200, such as 204, reaches this check, fails it and ends in false.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, so the caller sees false for a wrong
                // password and an unreachable server alike.
                Console.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        ///     Login to obtedex server
        /// </summary>
        /// <param name="serviceno"></param>
        /// <param name="dlgUser"></param>
        /// <param name="dlgPassword"></param>
        /// <returns></returns>
        public bool Login(string serviceno, string dlgUser, string dlgPassword)
        {
            return Login(serviceno, dlgUser, dlgPassword, false);
        }

        /// <summary>
        /// Returns the data of the first value under the dbid subkey whose name contains
        /// 'serveraddress' in any letter case, for example 'ServerAddress'. With no subkey or no
        /// such value it returns an empty string. That makes the Uri constructor in Combine throw,
        /// and Login then returns false.
        /// </summary>
        private string LoadValue()
        {
            var key = Registry.CurrentUser;
            var valueNames = key.OpenSubKey(@"SOFTWARE\Valdafen System Design\" + _dbid)?.GetValueNames();

            if (valueNames != null)
            {
                foreach (var valueName in valueNames)
                {
                    var value = key.OpenSubKey(@"SOFTWARE\Valdafen System Design\" + _dbid)?.GetValue(valueName).ToString();
                    if (valueName.ToLower().Contains("SERVERADDRESS".ToLower()))
                    {
                        return value;
                    }
                }
            }

            return "";
        }

        public Uri Combine(string absolute, string relative)
        {
            // Both relative paths used here start with '/', so the result keeps only the scheme,
            // host and port of the stored address and drops any path it has.
            return new Uri(new Uri(absolute, UriKind.Absolute), new Uri(relative, UriKind.Relative));
        }

        public string Encrypt(string input)
        {
            var md5 = new MD5CryptoServiceProvider();
            var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
            // BitConverter gives pairs such as '0A-FF', and removing the dashes leaves '0AFF'. A
            // 16-byte MD5 hash therefore becomes 32 upper-case hex characters.
            return BitConverter.ToString(hash).Replace("-", "");
        }
        
    }
}
