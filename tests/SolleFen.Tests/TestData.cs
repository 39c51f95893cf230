/*
 * Fills the database for the tests, builds small PDF forms, reads PDF text, and encrypts personal
 * data the way the report code expects. Modules, batteries and users are inserted with new ids,
 * which the callers use as expected values. For encrypted users, a random row key is sealed under
 * the shared key K and stored. Each field is sealed under the row key and stored as Base64. Seal
 * underlies both steps.
 */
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
		/// <summary>
		/// Drawn once per test run and shared by every test. Reset unloads MekmCrypt.K, but this
		/// array keeps its value, so tests reload it to decrypt.
		/// </summary>
		public static readonly byte[] K = RandomBytes(32);

		/// <summary>Empties every table of db/schema.sql and unloads the key, so each test starts clean.</summary>
		public static void Reset(DatabaseFixture database) {
			MekmCrypt.K = null;
			string schema = File.ReadAllText(Path.Combine(DatabaseFixture.RepositoryRoot, "db", "schema.sql"));
			// Every table named in a CREATE TABLE statement of the schema is emptied, in file
			// order.
			foreach (Match table in Regex.Matches(schema, @"CREATE TABLE (\w+)"))
				database.Execute("DELETE FROM " + table.Groups[1].Value);
		}

		public static Guid AddModule(DatabaseFixture database, string name, string manufacturer = null, string model = null) {
			Guid id = Guid.NewGuid();
			database.Execute("INSERT INTO Dr3ModulesList (__ModulID, __Modul_IsDeleted, M_Modul_Name) VALUES (@ID, 0, @Name)", ("@ID", id), ("@Name", name));
			// Uses the same id as the list row, so reports that join the two tables see one
			// module.
			database.Execute("INSERT INTO Modules (ModulID, Manufacturer, Model) VALUES (@ID, @Manufacturer, @Model)", ("@ID", id), ("@Manufacturer", manufacturer), ("@Model", model));
			return id;
		}

		public static Guid AddBattery(DatabaseFixture database, string name) {
			Guid id = Guid.NewGuid();
			database.Execute("INSERT INTO Dr3BatteriesList (__BatteryID, __Battery_IsDeleted, B_Battery_Name) VALUES (@ID, 0, @Name)", ("@ID", id), ("@Name", name));
			return id;
		}

		/// <summary>A user; with a row key its names and department are stored encrypted under that key, without one they stay empty.</summary>
		public static Guid AddUser(DatabaseFixture database, int number, string firstname, string lastname, string department = null, byte[] rowKey = null) {
			Guid id = Guid.NewGuid();
			// Without a row key, both key columns and every personal field are null. With one, the
			// same wrapped key goes into __key1 and __key2.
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

		/// <summary>A one-page PDF form with a text field per name (Helvetica, one under the other).</summary>
		public static byte[] PdfForm(params string[] fields) {
			// Object 1 is the catalog, 2 the page tree, 3 the page and 4 the Helvetica font. Field
			// i becomes object i + 5, which is why both the Fields and Annots arrays count from 5.
			var objects = new System.Collections.Generic.List<string> {
				"<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [" + string.Join(" ", fields.Select((f, i) => (i + 5) + " 0 R")) + "] /DA (/Helv 0 Tf 0 g) /DR << /Font << /Helv 4 0 R >> >> >> >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Annots [" + string.Join(" ", fields.Select((f, i) => (i + 5) + " 0 R")) + "] >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
			// Each field sits 30 points below the previous one: field 0 spans y 760–780, field 1
			// spans 730–750.
			objects.AddRange(fields.Select((field, i) => "<< /Type /Annot /Subtype /Widget /FT /Tx /T (" + field + ") /Rect [50 " + (760 - 30 * i) + " 400 " + (780 - 30 * i) + "] /DA (/Helv 10 Tf 0 g) /P 3 0 R >>"));
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new System.Collections.Generic.List<int>();
			for (int i = 0; i < objects.Count; i++) {
				// The StringBuilder length is used as a byte offset. That holds because ASCII
				// encoding writes one byte per character.
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			// The xref table lists entry 0 as free, then one ten-digit offset per object, matching
			// the size written in the trailer.
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			offsets.ForEach(offset => pdf.Append(offset.ToString("D10")).Append(" 00000 n \n"));
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return Encoding.ASCII.GetBytes(pdf.ToString());
		}

		/// <summary>The text of a PDF file (poppler's pdftotext).</summary>
		public static string PdfText(string file) {
			// The "-" argument makes pdftotext write to standard output, which is redirected here.
			using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true })) {
				string text = process.StandardOutput.ReadToEnd();
				// Output is read to the end before waiting. Waiting first could stall if the child
				// filled the pipe.
				process.WaitForExit();
				return text;
			}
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

		/// <summary>
		/// A fresh IV comes first, followed by the AES output using .NET's default CBC mode with
		/// PKCS7 padding. For example, "Lager" is 5 bytes and pads to one 16-byte block. Adding the
		/// 16-byte IV gives 32 bytes, which Encrypt turns into 44 Base64 characters.
		/// </summary>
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
