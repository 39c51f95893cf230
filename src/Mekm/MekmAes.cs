// Stand-in for the maker's MekmAes library: AES decryption of the personal columns.
//
// Scheme (AES-256, CBC, PKCS7 padding, UTF-8 text):
// - K is the master key: the 32 raw bytes of the key file. It stays null until the start sets it.
// - A per-row key (__key1, __key2, varbinary) is a random 32-byte row key wrapped with K:
//   IV (16 bytes) followed by AES(K, IV, row key) (48 bytes). new MekmCrypt(__keyN) unwraps it.
// - The shared key (new MekmCrypt(bool), training events and alarm e-mails) is K itself.
// - An encrypted value is Base64(IV (16 bytes) followed by AES(key, IV, text)); an empty value is
//   "". An e-mail value is a list of addresses separated by ';', each encrypted on its own.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MekmAes {
	public class MekmCrypt : IDisposable {
		public static byte[] K { get; set; }

		private readonly Aes aes;
		private readonly bool serviceMode;

		/// <summary>Cipher with a row's own key, unwrapped with K.</summary>
		public MekmCrypt(byte[] rowKey) {
			using (Aes master = NewAes(MasterKey())) aes = NewAes(DecryptBytes(master, rowKey));
		}

		/// <summary>Cipher with the shared key. In service mode nothing is decrypted.</summary>
		public MekmCrypt(bool serviceMode) {
			aes = NewAes(MasterKey());
			this.serviceMode = serviceMode;
		}

		/// <summary>
		/// The plain text of an encrypted value; in service mode the service-mode marker instead.
		/// </summary>
		public string Decrypt(string value, bool serviceMode) {
			if (serviceMode || this.serviceMode) return MekmTranslator.CommonTranslations.ServiceMode;
			if (string.IsNullOrWhiteSpace(value)) return "";
			return Encoding.UTF8.GetString(DecryptBytes(aes, Convert.FromBase64String(value.Trim())));
		}

		/// <summary>Decrypts each address of a ';'-separated list.</summary>
		public string DecryptEmail(string value, bool serviceMode) {
			if (serviceMode || this.serviceMode) return MekmTranslator.CommonTranslations.ServiceMode;
			if (string.IsNullOrWhiteSpace(value)) return "";
			return string.Join(";", value.Split(';').Select(address => Decrypt(address, false)));
		}

		public void Dispose() {
			aes.Dispose();
		}

		private static byte[] MasterKey() {
			if (K == null) throw new InvalidOperationException("MekmCrypt.K is not loaded.");
			return K;
		}

		private static Aes NewAes(byte[] key) {
			Aes result = Aes.Create();
			result.Mode = CipherMode.CBC;
			result.Padding = PaddingMode.PKCS7;
			result.Key = key;
			return result;
		}

		/// <summary>data is the 16-byte IV followed by the cipher text.</summary>
		private static byte[] DecryptBytes(Aes cipher, byte[] data) {
			byte[] iv = new byte[16];
			Array.Copy(data, iv, 16);
			using (ICryptoTransform decryptor = cipher.CreateDecryptor(cipher.Key, iv)) {
				return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
			}
		}
	}
}
