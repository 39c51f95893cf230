using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using MekmAes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolleFen.Tests {
	/// <summary>
	/// Rows the tests put into the stand-in database, and personal data encrypted as src/Mekm/MekmAes.cs
	/// describes: a key K, per-row keys wrapped with K, values Base64(IV + AES(key, text)).
	/// </summary>
	public static class TestData {
		public static readonly byte[] K = RandomBytes(32);

		/// <summary>Empties every table of db/schema.sql and unloads the key, so each test starts clean.</summary>
		public static void Reset(DatabaseFixture database) {
			MekmCrypt.K = null;
			string schema = File.ReadAllText(Path.Combine(DatabaseFixture.RepositoryRoot, "db", "schema.sql"));
			foreach (Match table in Regex.Matches(schema, @"CREATE TABLE (\w+)"))
				database.Execute("DELETE FROM " + table.Groups[1].Value);
		}

		public static Guid AddModule(DatabaseFixture database, string name, string manufacturer = null, string model = null) {
			Guid id = Guid.NewGuid();
			database.Execute("INSERT INTO Dr3ModulesList (__ModulID, __Modul_IsDeleted, M_Modul_Name) VALUES (@ID, 0, @Name)", ("@ID", id), ("@Name", name));
			database.Execute("INSERT INTO Modules (ModulID, Manufacturer, Model) VALUES (@ID, @Manufacturer, @Model)", ("@ID", id), ("@Manufacturer", manufacturer), ("@Model", model));
			return id;
		}

		/// <summary>A user; with a row key its names and department are stored encrypted under that key, without one they stay empty.</summary>
		public static Guid AddUser(DatabaseFixture database, int number, string firstname, string lastname, string department = null, byte[] rowKey = null) {
			Guid id = Guid.NewGuid();
			database.Execute("INSERT INTO Dr3UsersList (__UserID, __User_IsDeleted, __UserNr, __key1, __key2, u_User_Firstname, u_User_Lastname, u_User_Department) " +
				"VALUES (@ID, 0, @Nr, @Key, @Key, @Firstname, @Lastname, @Department)",
				("@ID", id), ("@Nr", number), ("@Key", rowKey == null ? null : Wrap(rowKey)),
				("@Firstname", rowKey == null ? null : Encrypt(rowKey, firstname)), ("@Lastname", rowKey == null ? null : Encrypt(rowKey, lastname)),
				("@Department", rowKey == null ? null : Encrypt(rowKey, department)));
			return id;
		}

		public static void Link(DatabaseFixture database, Guid module, Guid user) {
			database.Execute("INSERT INTO nmModulUserView (ModulID, UserID) VALUES (@Modul, @User)", ("@Modul", module), ("@User", user));
		}

		public static byte[] RandomBytes(int count) {
			byte[] bytes = new byte[count];
			using (var random = RandomNumberGenerator.Create())
				random.GetBytes(bytes);
			return bytes;
		}

		/// <summary>A row key as __key1/__key2 hold it: wrapped with K.</summary>
		public static byte[] Wrap(byte[] rowKey) {
			return Seal(K, rowKey);
		}

		public static string Encrypt(byte[] key, string text) {
			return Convert.ToBase64String(Seal(key, Encoding.UTF8.GetBytes(text)));
		}

		private static byte[] Seal(byte[] key, byte[] data) {
			using (Aes aes = Aes.Create()) {
				aes.Key = key;
				aes.GenerateIV();
				using (ICryptoTransform encryptor = aes.CreateEncryptor())
					return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
			}
		}
	}
}
