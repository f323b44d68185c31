/*
 * Unwraps an RSA-encrypted blob into a 32-byte symmetric key and a 28-byte random value, then uses
 * AES-256 in CBC mode with PKCS7 padding to encrypt or decrypt data under that key. Both AES
 * methods take their IV from the first 16 bytes of the supplied rB array. Data therefore
 * round-trips only when encryption and decryption are given the same key and rB.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace GALVONIA.Devices.OM7.Helper
{
    internal class CryptoHelper
    {
        #region "Constants"

        public const int RANDOM_NUMBER_SIZE = 28;
        public const int SYMMETRIC_KEY_SIZE = 32;
        public const int HASH_SIZE = 32;
        public const int MASTER_SECRET_SIZE = 48;

        #endregion


        public static void RetreiveTemporaryKey(RSACryptoServiceProvider RSA, byte[] tempKeyAndRA, out byte[] rA, out byte[] key)
        {
            // Decrypts with OAEP padding. The plaintext must hold at least 60 bytes (32 for the
            // key plus 28 for the random value), or the block copies below throw.
            byte[] decKeyR = RSA.Decrypt(tempKeyAndRA, true);

            key = new byte[SYMMETRIC_KEY_SIZE];
            rA = new byte[RANDOM_NUMBER_SIZE];

            Buffer.BlockCopy(decKeyR, 0, key, 0, CryptoHelper.SYMMETRIC_KEY_SIZE); //sharedkey = 32byte
            // The random value starts right after the key, at offset 32 of the decrypted bytes.
            Buffer.BlockCopy(decKeyR, CryptoHelper.SYMMETRIC_KEY_SIZE, rA, 0, CryptoHelper.RANDOM_NUMBER_SIZE);
        }

        public static byte[] AESEncodeData(byte[] key, byte[] data, byte[] rB)
        {
            byte[] encodedData = null;

            byte[] iv = new byte[16];

            try
            {
                // rB must hold at least 16 bytes, and only those 16 are used as the IV.
                Buffer.BlockCopy(rB, 0, iv, 0, 16);

                using (Rijndael AES = Rijndael.Create())
                {
                    AES.BlockSize = 128;
                    AES.KeySize = 256;
                    AES.Mode = CipherMode.CBC;
                    AES.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform encryptor = AES.CreateEncryptor(key, iv))
                    {
                        encodedData = encryptor.TransformFinalBlock(data, 0, data.Length);
                    }
                }
            }
            finally
            {
                // Clears the local IV copy whether or not encryption succeeded, while rB itself is
                // left unchanged.
                Array.Clear(iv, 0, iv.Length);
            }

            return encodedData;
        }

        public static byte[] AESDecodeData(byte[] key, byte[] data, byte[] rB)
        {
            byte[] decodedData = null;

            byte[] iv = new byte[16];

            try
            {
                // Uses the same IV derivation as AESEncodeData, so output from it decrypts here
                // with the same key and rB.
                Buffer.BlockCopy(rB, 0, iv, 0, 16);

                using (Rijndael AES = Rijndael.Create())
                {
                    AES.BlockSize = 128;
                    AES.KeySize = 256;
                    AES.Mode = CipherMode.CBC;
                    AES.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform decryptor = AES.CreateDecryptor(key, iv))
                    {
                        // Throws if data is not a whole number of 16-byte blocks or its padding
                        // does not check out under this key and IV.
                        decodedData = decryptor.TransformFinalBlock(data, 0, data.Length);
                    }
                }
            }
            finally
            {
                Array.Clear(iv, 0, iv.Length);
            }

            return decodedData;
        }

    }
}
