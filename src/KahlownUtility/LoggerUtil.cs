/*
 * Used by the activation dialog: email validation, activation against the licensing server named
 * by the LicenseServerUrl setting, this computer's partial key, and the program's log file.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace KahlownUtility
{
    public class LoggerUtil
    {
        private static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kahlown.log");

        public bool isEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }

        /// <summary>
        /// Returns the licensing server's status for the email. An unreachable server throws, and
        /// the dialog reports it.
        /// </summary>
        public string ActivateProduct(string email)
        {
            return PostToLicenseServer("email", email);
        }

        public string ActivateProductByLicenseKey(string key)
        {
            return PostToLicenseServer("key", key);
        }

        private string PostToLicenseServer(string field, string value)
        {
            using (WebClient client = new WebClient())
            {
                NameValueCollection fields = new NameValueCollection { { field, value }, { "partialKey", GetPartialKey() } };
                return Encoding.UTF8.GetString(client.UploadValues(ConfigurationManager.AppSettings["LicenseServerUrl"], fields));
            }
        }

        /// <summary>
        /// A hash of the machine name and the first network interface's MAC address, as
        /// XXXX-XXXX-XXXX-XXXX, or string.Empty when it can't be computed.
        /// </summary>
        public string GetPartialKey()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                string mac = nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
                using (SHA1 sha = SHA1.Create())
                {
                    string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + mac)), 0, 8).Replace("-", string.Empty);
                    return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)));
                }
            }
            catch (Exception ex)
            {
                LogException(ex.Message);
                return string.Empty;
            }
        }

        public void LogException(string message)
        {
            VILogException(message);
        }

        public static void VILogException(string message)
        {
            File.AppendAllText(LogFile, DateTime.Now + " " + message + Environment.NewLine);
        }
    }
}
