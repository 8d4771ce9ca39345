using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// サーバーから暗号化されて届くデバイスコードの復号 (AES, Base64)
/// </summary>
public class CryptographyUtils {
	private const string AesKey = "device-code-aes256-key-000000001";
	private const string AesIV = "device-code-iv01";

	/// <summary>
	/// The input must be Base64 of a cipher made with this key and IV under the Aes defaults (CBC,
	/// PKCS7). Bad Base64 or a wrong key throws.
	/// </summary>
	public string Decrypt (string _encrypted) {
		using (Aes aes = Aes.Create ()) {
			// The key must encode to 16, 24 or 32 bytes and the IV to 16, or the setters throw.
			aes.Key = Encoding.UTF8.GetBytes (AesKey);
			aes.IV = Encoding.UTF8.GetBytes (AesIV);
			byte[] cipher = Convert.FromBase64String (_encrypted);
			return Encoding.UTF8.GetString (aes.CreateDecryptor ().TransformFinalBlock (cipher, 0, cipher.Length));
		}
	}
}
