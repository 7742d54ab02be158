/*
 * Encrypts save data with AES-CBC under one fixed key: WriteAllBytes makes the folder and writes
 * the random IV from Aes.Create ahead of the ciphertext, and ReadAllBytes takes the first 16 bytes
 * back as that IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Save files are AES-encrypted: a random IV, then the data. WriteAllBytes makes the folder.
/// </summary>
public class EncrypterUtil {

	static readonly byte[] key = Encoding.ASCII.GetBytes("SaveDataKey_2021");

	public static void WriteAllBytes(string path, byte[] bytes) {
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		using (Aes aes = Aes.Create()) {
			aes.Key = key;
			byte[] data = aes.EncryptCbc(bytes, aes.IV);
			File.WriteAllBytes(path, Concat(aes.IV, data));
		}
	}

	public static byte[] ReadAllBytes(string path) {
		byte[] file = File.ReadAllBytes(path);
		using (Aes aes = Aes.Create()) {
			aes.Key = key;
			// A file shorter than 16 bytes makes AsSpan throw.
			return aes.DecryptCbc(file.AsSpan(16), file.AsSpan(0, 16));
		}
	}

	static byte[] Concat(byte[] a, byte[] b) {
		byte[] all = new byte[a.Length + b.Length];
		a.CopyTo(all, 0);
		b.CopyTo(all, a.Length);
		return all;
	}
}
