/*
 * UTF-8 string and byte conversion plus MD5 digests as lowercase hex; the string overload
 * lowercases its input before hashing.
 */
using System.Security.Cryptography;
using System.Text;

public class TextUtils
{
	public static string GetString(byte[] bytes)
	{
		return Encoding.UTF8.GetString(bytes);
	}

	public static byte[] GetBytes(string str)
	{
		return Encoding.UTF8.GetBytes(str);
	}

	public static string MD5(byte[] bytes)
	{
		// Null or empty input returns "", not the digest of empty data.
		if (bytes == null || bytes.Length == 0)
		{
			return "";
		}

		using System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();

		byte[] buffer = md5.ComputeHash(bytes);
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < buffer.Length; i++)
		{
			// "x2" writes two hex digits per byte, so the 16-byte digest becomes 32 characters.
			stringBuilder.Append(buffer[i].ToString("x2").ToLower());
		}
		return stringBuilder.ToString();
	}

	public static string MD5(string stringToHash)
	{
		// Lowercasing first makes "ABC" and "abc" hash the same; a null string throws here.
		byte[] buff = Encoding.UTF8.GetBytes(stringToHash.ToLower());
		return MD5(buff);
	}
}
