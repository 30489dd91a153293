/*
 * Verifies a DSA signature over an encoded date string and turns that encoded string into a
 * DateTime. The signature covers the UTF-16 bytes of the still-encoded text, not the decoded
 * digits, so the same encoded string must be passed to both methods. The two methods are
 * independent: DecodeDateTime does not check any signature.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Zenlatro.Licensing
{
    public class DateTimeKeyValidator
    {
        /// <summary>
        /// DSA public key in XML form; it allows only verification, not signing.
        /// </summary>
        const string PublicXmlString = "<DSAKeyValue><P>iAleS5ztlZVU+xn782ge7w7KHds1P18KfzUXFnJLW8ZXRzWK0gLBcHBo2t53oPYOez340Y6uSOXRv0S4PGI2MFo6DuqrVwRLREUge8x2nXtVFN3cVzI7Vp/qcK8cDKFMdXteIyMSN5RtHx0u7UcFEtfEWEWcr9WGw63WuDXgYWE=</P><Q>jc0TFf4A5bIpuf9O2pr6r+q/d4c=</Q><G>fA1GL1nMjp4SuahsTk+zAoENyYpla9oyQWS5xc53dLwIzI08yWAbfTJgLnc31wpfvVcDrh0etIxwNh/8W/bk/A+bmSnDUARmuAl3ujtxl/ssNaoA9ksn68BrN77mxhoVMlKmgulb/0YPs4ZoqBd39xYvHgheJnXCv2bYm/2hSM4=</G><Y>Thw3xGbhld+Q4ZpdO0wFkPezZQQiYqFJM6GWnIKfBd2NFpsSBqm6BnusihEqDfEBJQ8XrBboamikoxAUv2Wrss09g/eU3t8c2Sj6vYs8B16clnfU8jXbQZ6H9fXD1d34ZTu8ijY/8kEQL4Dk4Vg7j6+TF3MgEkri1eyrPi0ixBg=</Y><J>9ZfW9U7NZMO3GdyeKRzeG8ST+IcN9gB1IgRWYrCpO7PYFbWXXlbCRMUA5xX9Q0gT/OTPflkWdGQSdqZB26zs41lSvzknHZhh3xSWHI3YK9S01bOW7uYzHZ/ZJZ7udPnr7CFSN3cR2p5GTiug</J><Seed>HgpK1mKskyyZBZ57QVGGLZ/YGZE=</Seed><PgenCounter>MQ==</PgenCounter></DSAKeyValue>";

        /// <summary>
        /// dateTimeKey must be Base64, and invalid Base64 throws FormatException instead of
        /// returning false.
        /// </summary>
        public static bool ValidateDateTimeKey(string encodedDateTimeString, string dateTimeKey)
        {
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            SHA1Managed Hash = new SHA1Managed();
            DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
            dsa.FromXmlString(PublicXmlString);

            // Hashes the UTF-16 little-endian bytes that UnicodeEncoding produces; hashing the
            // same text in another encoding would not match the signature.
            byte[] dataBytes = ByteConverter.GetBytes(encodedDateTimeString);
            byte[] hashBytes = Hash.ComputeHash(dataBytes);
            byte[] dateTimeKeyBytes = Convert.FromBase64String(dateTimeKey);

            // A DSA signature as DSACryptoServiceProvider.VerifySignature expects it is two
            // 20-byte halves; any other length is rejected before verifying.
            if (dateTimeKeyBytes.Length != 40)
                return false;

            bool result = dsa.VerifySignature(hashBytes, dateTimeKeyBytes);
            return result;
        }

        /// <summary>
        /// Decodes the Base64 and UTF-8 text, then reads digits by position. Characters 0-1
        /// followed by characters 6 onward form the first number, characters 2-3 the second and
        /// characters 4-5 the third, and a fixed offset is taken from each; the second is also
        /// halved with integer division. Text shorter than six characters throws
        /// ArgumentOutOfRangeException, and non-digits throw FormatException.
        /// </summary>
        public static DateTime DecodeDateTime(string encodedDateTimeString)
        {
            string decodedDataTime = Util.Decode(encodedDateTimeString);
            Console.WriteLine("\t" + decodedDataTime);
            string dayMonth = decodedDataTime.Substring(0, 2) + decodedDataTime.Substring(6);
            string month = decodedDataTime.Substring(2, 2);
            string year = decodedDataTime.Substring(4, 2);

            int intDayMonth = Int32.Parse(dayMonth) - 1103;
            int intMonth = (Int32.Parse(month) - 7) / 2;
            int intYear = Int32.Parse(year) - 3;

            // The three results are passed to the constructor's year, month and day parameters in
            // that order, and out-of-range values throw ArgumentOutOfRangeException.
            DateTime newExpirationDate = new DateTime(intDayMonth, intMonth, intYear);

            return newExpirationDate;
        }
    }
}
