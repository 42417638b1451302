// Stand-in for the runtime library's encryption helpers, on System.Security.Cryptography: AES
// under keys of 32 hex digits, the server key from web.config, new random keys and checksums.
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		/// <summary>The site's key: the ServerKey setting, 32 hex digits.</summary>
		public static string GetServerKey( )
		{
			return ConfigurationManager.AppSettings["ServerKey"];
		}

		/// <summary>A new random key of 32 hex digits.</summary>
		public static string GetEncryptionKey( )
		{
			var key = new byte[16];
			using ( var random = RandomNumberGenerator.Create() )
				random.GetBytes(key);
			return ToHex(key);
		}

		/// <summary>The first digits of the text's SHA-256, in hex.</summary>
		public static string CheckSum( string text, int digits )
		{
			using ( var sha = SHA256.Create() )
				return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Substring(0, digits);
		}

		/// <summary>AES-CBC under the key, a random IV ahead of the cipher text, in base64.</summary>
		public static string Encrypt64( string value, string key )
		{
			using ( Aes aes = Aes.Create() )
			{
				aes.Key = FromHex(key);
				var output = new MemoryStream();
				output.Write(aes.IV, 0, aes.IV.Length);
				using ( var stream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write) )
				{
					byte[] plain = Encoding.UTF8.GetBytes(value);
					stream.Write(plain, 0, plain.Length);
				}
				return Convert.ToBase64String(output.ToArray());
			}
		}

		/// <summary>The reverse of Encrypt64; "" for a text that the key does not open.</summary>
		public static string Decrypt64( string value, string key )
		{
			try
			{
				byte[] data = Convert.FromBase64String(value);
				using ( Aes aes = Aes.Create() )
				{
					aes.Key = FromHex(key);
					var iv = new byte[16];
					Array.Copy(data, iv, 16);
					aes.IV = iv;
					using ( ICryptoTransform decryptor = aes.CreateDecryptor() )
						return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
				}
			}
			catch ( Exception e ) when ( e is FormatException || e is CryptographicException || e is ArgumentException )
			{
				return "";
			}
		}

		public static string ToHex( byte[] bytes )
		{
			return BitConverter.ToString(bytes).Replace("-", "");
		}

		private static byte[] FromHex( string hex )
		{
			var bytes = new byte[hex.Length / 2];
			for ( int i = 0; i < bytes.Length; i++ )
				bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			return bytes;
		}
	}
}
