/*
 * Decodes Base64 text and decrypts it with TripleDES in ECB mode, returning the result as UTF-8.
 * The key is the 16-byte MD5 hash of the UTF-8 password.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ToolHelper
{
	/// <summary>
	/// 解密（TripleDES，密钥为密码的 MD5，密文为 Base64）
	/// </summary>
	public class MyEncrypt
	{
		public string Decrypt(string text, string password)
		{
			TripleDES des = TripleDES.Create();
			des.Key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
			// ECB uses no IV, so only the key has to match the one used to encrypt.
			des.Mode = CipherMode.ECB;
			byte[] data = Convert.FromBase64String(text);
			return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
		}
	}
}
