/*
 * Static helpers that encrypt a string with AES into Base64 text and decrypt it back, using the
 * UTF-8 bytes of key as the key. Both return null for null or empty input.
 */
namespace SDKUtils
{
	using System;
	using System.Security.Cryptography;
	using System.Text;

	/**
	 * AES算法，使用ECB-PKCS7Padding
	 */
	internal class AES
	{
		public AES()
		{
		}

		/// <summary>
		/// 加密方法
		/// </summary>
		/// <param name="str">原密文</param>
		/// <param name="key">密匙</param>
		/// <returns></returns>
		public static string AESEncrypt(string str, string key)
		{
			if (string.IsNullOrEmpty(str))
				return null;
			// The key's UTF-8 byte length must be a valid AES size (16, 24 or 32 bytes), or
			// setting Key throws.
			Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);

			// ECB takes no IV, so the same key and plaintext always give the same output.
			RijndaelManaged rm = new RijndaelManaged
			{
				Key = Encoding.UTF8.GetBytes(key),
				Mode = CipherMode.ECB,
				Padding = PaddingMode.PKCS7
			};

			ICryptoTransform cTransform = rm.CreateEncryptor();
			// PKCS7 pads to whole 16-byte blocks. A 5-byte input gives 16 bytes of ciphertext (24
			// Base64 characters), and a 16-byte input gives 32 bytes (44 characters).
			Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

			return Convert.ToBase64String(resultArray, 0, resultArray.Length);
		}

		/// <summary>
		/// 解密方法
		/// </summary>
		/// <param name="str">密文</param>
		/// <param name="key">密匙</param>
		/// <returns></returns>
		public static String AESDecrypt(string str, string key)
		{
			if (string.IsNullOrEmpty(str))
				return null;
			// Throws FormatException if str is not valid Base64. Decryption throws if the padding
			// check fails, for example with a different key.
			Byte[] toEncryptArray = Convert.FromBase64String(str);

			RijndaelManaged rm = new RijndaelManaged
			{
				Key = Encoding.UTF8.GetBytes(key),
				Mode = CipherMode.ECB,
				Padding = PaddingMode.PKCS7
			};

			ICryptoTransform cTransform = rm.CreateDecryptor();
			Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

			return Encoding.UTF8.GetString(resultArray);
		}
	}
}
