using System;
using System.Text;

namespace ZENTALIO.Core.Utils
{
    /// <summary>
    /// Keeps a stored setting (such as a mail password) from reading as plain text: the UTF-8
    /// bytes are mixed with the key and written as Base64, and FromBase64 reverses it.
    /// </summary>
    public class StringTransform
    {
        private byte[] key;

        public StringTransform(string key)
        {
            this.key = Encoding.UTF8.GetBytes(key);
        }

        private byte[] transform(byte[] data)
        {
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ key[i % key.Length]);
            }
            return result;
        }

        public string ToBase64(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            return Convert.ToBase64String(transform(Encoding.UTF8.GetBytes(value)));
        }

        public string FromBase64(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            return Encoding.UTF8.GetString(transform(Convert.FromBase64String(value)));
        }
    }
}
