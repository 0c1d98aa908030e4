/*
 * Converts a string to Base64 text of its UTF-8 bytes and back again. DoDecrypt exactly inverts
 * DoEncrypt, so text stored by one is read back with the other.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ZENDATRO.Global.Helper
{
    public class Crypto
    {
        private const string ZENDATROKey = "<des-key>";

        public Crypto()
        {
        }
        public string DoEncrypt(string password)
        {
            try
            {
                byte[] encData_byte = new byte[password.Length];
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
            }
            catch (Exception ex)
            {
                // Any failure, such as the NullReferenceException a null password raises above, is
                // rethrown as a plain Exception that carries only the inner message.
                throw new Exception("Error in base64Encode" + ex.Message);
            }
        }       

        public string DoDecrypt(string encodedData)
        {
            Decoder utf8Decoder = new UTF8Encoding().GetDecoder();
            byte[] todecode_byte = Convert.FromBase64String(encodedData);
            // Counting first sizes the array exactly. Invalid Base64 has already thrown
            // FormatException at the line above, and nothing here catches it.
            int charCount = utf8Decoder.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            utf8Decoder.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            string result = new String(decoded_char);
            return result;
        }
    }
}
