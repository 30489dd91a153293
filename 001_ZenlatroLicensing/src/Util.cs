/*
 * Converts text to and from Base64 of its UTF-8 bytes, so Decode(Encode(s)) returns s for any
 * string; license data and encoded dates both use it.
 */
using System;
using System.Text;

namespace Zenlatro.Licensing
{
    public static class Util
    {
        public static string Encode(string plainText)
        {
            byte[] encbuff = new byte[plainText.Length];
            encbuff = System.Text.Encoding.UTF8.GetBytes(plainText);
            string encoded = Convert.ToBase64String(encbuff);

            return encoded;
        }

        public static string Decode(string encodedText)
        {
            UTF8Encoding encoder = new UTF8Encoding();

            Decoder utf8Decode = encoder.GetDecoder();

            // Invalid Base64 throws FormatException.
            byte[] todecodebyte = Convert.FromBase64String(encodedText);

            // A default UTF8Encoding does not throw on invalid byte sequences and replaces them
            // with U+FFFD instead.
            int charCount = utf8Decode.GetCharCount(todecodebyte, 0, todecodebyte.Length);

            char[] decodedChar = new char[charCount];

            utf8Decode.GetChars(todecodebyte, 0, todecodebyte.Length, decodedChar, 0);

            string result = new String(decodedChar);

            return result;
        }
    }
}
