using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LansaTra.Helpers
{
    public partial class License
    {
        /// <summary>
        /// A licence: who holds it and its key. A key reads EXPIRY-CODES-SIGNATURE: the last day it
        /// is valid (yyyyMMdd), the product codes it covers separated by commas, and the base64
        /// RSA SHA-256 signature of licensee, client ID, codes and expiry, each followed by '|'
        /// but the last. Only the licensor holds the private key; the public key is below.
        /// </summary>
        public class LicenseData
        {
            private const string PUBLIC_KEY =
                "<RSAKeyValue><Modulus>kFLySs0P5GCPsnZ8oR5JmTKvEngK2hXJob9aUDpdY3lZKT4u53Gw4qT0wry7aFoW9XyAIoWn3DnGVJ1r8WrmXKgMrnyiSS/Yj3VQuUdDQ/Zdhtjat2zmmtPps8aeA3/1ewMPqsQdAO75Ib+hU+JkkZTDUPNYcFueNa1H9gyreFvVqoshKVrlzAQNrBz0extPk7BIEXNbu+uNHtVuIhq6ee/uXOo6IWnVNRo32nwm643ynlRP7MU1lXtHadfsCPeEn58A9Xyw4iEJKWRT9YEW3G4vO1X9+fMn1kWSbTpsYLzx9VOrBp+8OJaAFYpc5h99EYJvQyXT0951tJz2CTRhkQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

            private readonly List<string> _productCodes = new List<string>();

            public string Licensee { get; set; }
            public string ClientID { get; set; }
            public string LicenseKey { get; set; }

            public void AddProductCode(string productCode)
            {
                _productCodes.Add(productCode);
            }

            // Genuine for this licensee and client ID, and covering a product code that was added.
            public bool Activated()
            {
                var parts = KeyParts();
                if (parts == null || !parts[1].Split(',').Intersect(_productCodes).Any())
                {
                    return false;
                }

                try
                {
                    var data = Encoding.UTF8.GetBytes(Licensee + "|" + ClientID + "|" + parts[1] + "|" + parts[0]);
                    using (var rsa = new RSACryptoServiceProvider())
                    {
                        rsa.FromXmlString(PUBLIC_KEY);
                        return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(parts[2]));
                    }
                }
                catch (FormatException)
                {
                    return false;
                }
            }

            public bool Expired(int days)
            {
                int daysToExpire;
                return Expired(days, out daysToExpire);
            }

            // True when the key's last valid day falls before today plus days; daysToExpire counts
            // the days from today to that day. A key without a date counts as expired.
            public bool Expired(int days, out int daysToExpire)
            {
                DateTime expiry;
                var parts = KeyParts();
                if (parts == null || !DateTime.TryParseExact(parts[0], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry))
                {
                    daysToExpire = 0;
                    return true;
                }

                daysToExpire = (expiry - DateTime.Today).Days;
                return expiry < DateTime.Today.AddDays(days);
            }

            private string[] KeyParts()
            {
                var parts = (LicenseKey ?? string.Empty).Trim().Split('-');
                return parts.Length == 3 ? parts : null;
            }
        }
    }
}
