/*
 * Converts text to and from Base64 of its UTF-8 bytes, so "ab" becomes "YWI=" and decoding "YWI="
 * gives "ab" back.
 */
namespace FlashHand.Other
{
    using System;
    using System.Text;

    public class Base64Helper
    {
        public static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string DecodeBase64(string text)
        {
            // Input that is not valid Base64 throws FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
