/*
 * Encrypts and decrypts strings with AES (Rijndael) in ECB mode with PKCS7 padding, keyed by the
 * UTF-8 bytes of the static password field, and carries ciphertext as Base64. aesEncrypt and
 * aesDecrypt mirror each other, so text encrypted by one comes back through the other.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace EvteRio {    
	public class AesUtil    
	{

        /// <summary>
        /// Its UTF-8 byte length must be 16, 24 or 32, the AES key sizes, or assigning Key throws.
        /// </summary>
        private static string password= "YOUR_AES_KEY_16B";

        /// <summary>
        /// Aes加密
        /// </summary>
        public static string aesEncrypt(string content) {
            // Null or empty input gives null rather than the encryption of zero bytes.
            if (String.IsNullOrEmpty(content)) {
                return null;
            }

            byte[] toEncryptArray = Encoding.UTF8.GetBytes(content);
            RijndaelManaged rDel = new RijndaelManaged { Key = Encoding.UTF8.GetBytes(password), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public static string aesDecrypt(string content) {
            if (String.IsNullOrEmpty(content)) {
                return null;
            }
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            byte[] toDecryptArray = Convert.FromBase64String(content);
            RijndaelManaged rDel = new RijndaelManaged { Key = Encoding.UTF8.GetBytes(password), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }    
	}
}
