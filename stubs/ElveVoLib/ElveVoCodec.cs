// Stand-in for the maker's ElveVoLib codec: Base64 text, GZip compression and password-based AES.
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace ElveVoLib
{
    public static class ElveVoCodec
    {
        public static string Base64Encode(string text) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));

        public static string Base64Decode(string base64) =>
            string.IsNullOrEmpty(base64) ? "" : Encoding.UTF8.GetString(Convert.FromBase64String(base64));

        public static byte[] CompressData(byte[] data)
        {
            using var output = new MemoryStream();
            using (var gz = new GZipStream(output, CompressionMode.Compress)) gz.Write(data, 0, data.Length);
            return output.ToArray();
        }

        public static byte[] DecompressData(byte[] data)
        {
            using var gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
            using var output = new MemoryStream();
            gz.CopyTo(output);
            return output.ToArray();
        }

        // Output: 16-byte salt, 16-byte IV, then the AES-256-CBC cipher text; the key comes from the
        // password by PBKDF2 with the salt.
        public static byte[] AES_Encrypt(byte[] data, string password)
        {
            var salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using var aes = CreateAes(password, salt);
            aes.GenerateIV();
            using var output = new MemoryStream();
            output.Write(salt, 0, 16);
            output.Write(aes.IV, 0, 16);
            using (var cs = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write)) cs.Write(data, 0, data.Length);
            return output.ToArray();
        }

        public static byte[] AES_Decrypt(byte[] data, string password)
        {
            if (data == null || data.Length < 32) throw new CryptographicException("The data is not an encrypted block.");
            var salt = new byte[16];
            var iv = new byte[16];
            Array.Copy(data, 0, salt, 0, 16);
            Array.Copy(data, 16, iv, 0, 16);
            using var aes = CreateAes(password, salt);
            aes.IV = iv;
            using var output = new MemoryStream();
            using (var cs = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write)) cs.Write(data, 32, data.Length - 32);
            return output.ToArray();
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (var kdf = new Rfc2898DeriveBytes(password ?? "", salt, 10000)) aes.Key = kdf.GetBytes(32);
            return aes;
        }
    }
}
