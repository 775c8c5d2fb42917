/*
 * Computes a file's MD5 hash by streaming it read-only while allowing others to read, and returns
 * it as hex pairs joined by hyphens.
 */
using UnityEngine;
using System.IO;
using System;
using System.Security.Cryptography;

public class MD5Creater  {
	/// <summary>
	/// 生成文件的MD5码
	/// </summary>
	/// <param name="filePathName">文件路径和名称</param>
	/// <returns></returns>
	public static string GenerateMd5Code(string filePathName)
	{
		MD5CryptoServiceProvider _MD5CryptoService
			= new MD5CryptoServiceProvider();

		FileStream fileStream = new FileStream(filePathName,
			FileMode.Open,
			FileAccess.Read,
			FileShare.Read);
	
		byte[] bResult = _MD5CryptoService.ComputeHash(fileStream);
		// Bytes {0x0A, 0xFF} become "0A-FF"; a 16-byte MD5 gives 47 characters.
		string resultString = BitConverter.ToString(bResult);

		fileStream.Close();
		return resultString;
	}
}
