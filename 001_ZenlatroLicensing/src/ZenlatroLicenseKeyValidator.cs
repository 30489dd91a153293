/*
 * Checks that an expanded license key of the form "signature|data" was signed for a given customer
 * name and e-mail. ValidateLicenseKey rebuilds the signed text as "name|email|data".
 * ValidateBaseLicenseKey then verifies the Base64 signature part as an RSA signature over the
 * SHA-1 hash of that text's UTF-16 bytes, using the embedded public key. Changing the text layout,
 * the encoding or the hash makes every existing key fail.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Zenlatro.Licensing
{
    public static class ZenlatroLicenseKeyValidator
    {
        /// <summary>
        /// RSA public key in XML form; it can only verify signatures.
        /// </summary>
        const string PublicXmlString = "<RSAKeyValue><Modulus>os0gOyCD4+jV5P2Eu1+g+ig5LZCfQKMIEDJjqAujmGG6Fv+G4feS5+Lzuy3thgMsWkkleji/VeoObe8lomjp6GkZ+CTYlaKdoeK/tFpdmhRkJnyUW2Zke3ybYript5nvqDB6HV++ObojKncog5yk/iSO4Y+Nct+ukVfweq7VWtc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static bool ValidateBaseLicenseKey(string customerInfo, string licenseKey)
        {
            // Create a UnicodeEncoder to convert between byte array and string
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            SHA1Managed Hash = new SHA1Managed();

            RSACryptoServiceProvider RSA;

            // While an HTTP request is being served, the key container is opened in the machine
            // key store instead of the current user's store.
            if (System.Web.HttpContext.Current != null)
            {
                // Used for ASP.NET Apps
                System.Security.Cryptography.CspParameters Params = new System.Security.Cryptography.CspParameters();
                Params.Flags = System.Security.Cryptography.CspProviderFlags.UseMachineKeyStore;
                RSA = new System.Security.Cryptography.RSACryptoServiceProvider(Params);
            }
            else
            {
                // Used for Windows Apps
                RSA = new System.Security.Cryptography.RSACryptoServiceProvider();
            }

            RSA.FromXmlString(PublicXmlString);

            byte[] byteData = ByteConverter.GetBytes(customerInfo);
            byte[] hash = Hash.ComputeHash(byteData);

            // Invalid Base64 throws FormatException rather than returning false, and any signature
            // that is not exactly 128 bytes is rejected before verification.
            byte[] licenseKeyBytes = Convert.FromBase64String(licenseKey);
            if (licenseKeyBytes.Length != 128)
                return false;

            bool result = RSA.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), licenseKeyBytes);

            return result;
        }

        public static bool ValidateLicenseKey(string customerName, string customerEmail, string expandedLicenseKey)
        {
            // Splits on every '|': part 0 is the signature and part 1 the encoded data, and
            // anything after a second '|' is ignored.
            string[] values = expandedLicenseKey.Split('|');
            if (values.Length < 2)
                return false;

            string licenseKey = values[0];
            string encodedData = values[1];

            // Builds the text that was signed, so name "N", e-mail "E" and data "D" give "N|E|D".
            StringBuilder sb = new StringBuilder();
            sb.Append(customerName);
            sb.Append("|");
            sb.Append(customerEmail);
            sb.Append("|");
            sb.Append(encodedData);

            return ZenlatroLicenseKeyValidator.ValidateBaseLicenseKey(sb.ToString(), licenseKey);
        }
    }
}
