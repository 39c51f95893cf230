// Stand-in for SQL Server's query engine: runs the translated statements on SQLite (Microsoft.Data.Sqlite)
// and types each result column as SQL Server would, so that SqlClient hands out the .NET types it would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer {
	/// <summary>SQL Server types in their order of precedence, lowest first.</summary>
	enum SqlType { VarBinary, NVarChar, Guid, Bit, TinyInt, SmallInt, Int, BigInt, Float, DateTime }

	class SqlError : Exception {
		public readonly int Number;

		public SqlError(int number, string message) : base(message) {
			Number = number;
		}
	}

	class Column {
		public string Name;
		public SqlType Type;
		public bool Max;
	}

	/// <summary>What one statement gave: a result set (Columns not null) and/or a count of changed rows.</summary>
	class Result {
		public List<Column> Columns;
		public List<object[]> Rows = new List<object[]>();
		public int RecordsAffected = -1;
		public byte Command;
	}

	class Database : IDisposable {
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
		static readonly Regex GuidText = new Regex(@"^\{?[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12}\}?$");
		static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2}([ T]\d{2}:\d{2}(:\d{2}(\.\d{1,7})?)?)?$");
		readonly SqliteConnection connection;
		Dictionary<string, SqlType?> columnTypes;

		public Database(string path) {
			// Unpooled, so that a client that goes away mid-transaction leaves no transaction open.
			connection = new SqliteConnection("Data Source=" + path + ";Pooling=False");
			connection.Open();
			connection.CreateCollation("NOCASE", (x, y) => string.Compare(x, y, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase));
			connection.CreateFunction("getutcdate", () => DateTime.UtcNow.ToString(DateFormat, CultureInfo.InvariantCulture), false);
			connection.CreateFunction<string, object, object, long?>("datediff", DateDiff);
			connection.CreateFunction<object, long?>("tsql_bit", value => IsNull(value) ? null : ToBit(value) ? 1 : 0);
			connection.CreateFunction<string, long, string>("tsql_right", (text, length) => text == null || text.Length <= length ? text : text.Substring(text.Length - (int)length));
			connection.CreateFunction<string, object, object>("tsql_convert", (type, value) => Convert(type, value, 0));
			connection.CreateFunction<string, object, long, object>("tsql_convert", Convert);
			connection.CreateFunction<object, object, object>("tsql_add", Add);
		}

		public void Dispose() {
			connection.Dispose();
		}

		/// <summary>Runs a T-SQL script (statements, optionally in batches separated by GO lines).</summary>
		public void RunScript(string script) {
			foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
				foreach (var result in Execute(batch, new Dictionary<string, object>())) { }
		}

		/// <summary>Runs each statement of a batch in turn; an error ends the batch, as the caller sees it.</summary>
		public IEnumerable<Result> Execute(string batch, Dictionary<string, object> parameters) {
			foreach (var statement in Tsql.Split(batch)) {
				if (statement[0].IsWord("SET", "USE")) {
					yield return new Result();
					continue;
				}
				var aliasTypes = new Dictionary<string, SqlType?>(StringComparer.OrdinalIgnoreCase);
				using var command = connection.CreateCommand();
				command.CommandText = Tsql.Translate(statement, aliasTypes, ColumnType);
				if (statement[0].IsWord("CREATE", "ALTER", "DROP")) columnTypes = null;
				foreach (var parameter in parameters)
					command.Parameters.AddWithValue(parameter.Key, ToStored(parameter.Value) ?? DBNull.Value);
				Result result;
				try {
					result = Read(command, aliasTypes);
				} catch (SqliteException e) {
					Console.Error.WriteLine("SqlServer: SQLite ran: " + command.CommandText.Trim());
					throw new SqlError(50000, Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.$", "$1", RegexOptions.Singleline));
				}
				result.Command = (byte)(statement[0].IsWord("INSERT") ? 0xC3 : statement[0].IsWord("DELETE") ? 0xC4 : statement[0].IsWord("UPDATE") ? 0xC5 : 0xC1);
				yield return result;
			}
		}

		Result Read(SqliteCommand command, Dictionary<string, SqlType?> aliasTypes) {
			using var reader = command.ExecuteReader();
			var result = new Result { RecordsAffected = reader.RecordsAffected };
			if (reader.FieldCount == 0) return result;
			var declared = new SqlType?[reader.FieldCount];
			result.Columns = new List<Column>();
			for (int i = 0; i < reader.FieldCount; i++) {
				string name = reader.GetName(i);
				// SQLite names an expression without alias by its text, SQL Server leaves it nameless.
				result.Columns.Add(new Column { Name = aliasTypes.ContainsKey(name) || Regex.IsMatch(name, @"^[\w@#$]+$") ? name : "" });
				// Without a declared type, SQLite names the storage class of the value instead.
				string type = reader.GetDataTypeName(i);
				declared[i] = new[] { "INTEGER", "REAL", "TEXT", "BLOB" }.Contains(type) ? null : DeclaredType(type);
				if (declared[i] == null && aliasTypes.TryGetValue(name, out var aliasType)) declared[i] = aliasType;
			}
			while (reader.Read()) {
				var row = new object[reader.FieldCount];
				reader.GetValues(row);
				result.Rows.Add(row);
			}
			for (int i = 0; i < result.Columns.Count; i++) {
				var column = result.Columns[i];
				var values = result.Rows.Select(row => row[i]).Where(value => value != DBNull.Value).ToList();
				column.Type = declared[i] ?? ValuesType(values);
				foreach (var row in result.Rows)
					if (row[i] != DBNull.Value) row[i] = ToClient(row[i], column.Type);
				column.Max = result.Rows.Any(row => row[i] is string text && text.Length > 4000 || row[i] is byte[] bytes && bytes.Length > 8000);
			}
			return result;
		}

		/// <summary>The declared type of a column name, where the tables that have a column of that name agree on it.</summary>
		SqlType? ColumnType(string name) {
			if (columnTypes == null) {
				columnTypes = new Dictionary<string, SqlType?>(StringComparer.OrdinalIgnoreCase);
				using var command = connection.CreateCommand();
				command.CommandText = "SELECT column.name, column.type FROM sqlite_master AS tables, pragma_table_info(tables.name) AS column WHERE tables.type IN ('table', 'view')";
				using var reader = command.ExecuteReader();
				while (reader.Read()) {
					var type = DeclaredType(Regex.Replace(reader.GetString(1), @"\(.*", ""));
					columnTypes[reader.GetString(0)] = columnTypes.TryGetValue(reader.GetString(0), out var known) && known != type ? null : type;
				}
			}
			return columnTypes.TryGetValue(name, out var result) ? result : null;
		}

		/// <summary>The type SQL Server gives a computed column, judged from its values.</summary>
		static SqlType ValuesType(List<object> values) {
			if (values.Count == 0) return SqlType.NVarChar;
			if (values.All(value => value is long)) return values.All(value => (long)value >= int.MinValue && (long)value <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
			if (values.All(value => value is long || value is double)) return SqlType.Float;
			if (values.All(value => value is byte[])) return SqlType.VarBinary;
			if (values.All(value => value is string text && GuidText.IsMatch(text))) return SqlType.Guid;
			if (values.All(value => value is string text && DateText.IsMatch(text))) return SqlType.DateTime;
			return SqlType.NVarChar;
		}

		/// <summary>The type of a column as its CREATE TABLE declares it (T-SQL type names).</summary>
		public static SqlType? DeclaredType(string name) {
			switch (name.ToLowerInvariant()) {
				case "uniqueidentifier": return SqlType.Guid;
				case "bit": return SqlType.Bit;
				case "tinyint": return SqlType.TinyInt;
				case "smallint": return SqlType.SmallInt;
				case "int": return SqlType.Int;
				case "bigint": return SqlType.BigInt;
				case "float":
				case "real":
				case "decimal":
				case "numeric":
				case "money": return SqlType.Float;
				case "datetime":
				case "datetime2":
				case "smalldatetime":
				case "date": return SqlType.DateTime;
				case "char":
				case "varchar":
				case "nchar":
				case "nvarchar":
				case "text":
				case "ntext":
				case "sysname": return SqlType.NVarChar;
				case "binary":
				case "varbinary":
				case "image": return SqlType.VarBinary;
				default: return null;
			}
		}

		/// <summary>A stored value as the .NET value that SqlClient hands out for the column's type.</summary>
		static object ToClient(object value, SqlType type) {
			var invariant = CultureInfo.InvariantCulture;
			try {
				switch (type) {
					case SqlType.Guid: return value is byte[] bytes ? new Guid(bytes) : Guid.Parse((string)value);
					case SqlType.Bit: return ToBit(value);
					case SqlType.TinyInt: return System.Convert.ToByte(value, invariant);
					case SqlType.SmallInt: return System.Convert.ToInt16(value, invariant);
					case SqlType.Int: return System.Convert.ToInt32(value, invariant);
					case SqlType.BigInt: return System.Convert.ToInt64(value, invariant);
					case SqlType.Float: return System.Convert.ToDouble(value, invariant);
					case SqlType.DateTime: return ToDate(value);
					case SqlType.VarBinary: return value as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(value, invariant));
					default: return value is byte[] text ? Encoding.UTF8.GetString(text) : System.Convert.ToString(value, invariant);
				}
			} catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) {
				throw new SqlError(245, "Conversion failed when converting the value '" + value + "' to data type " + type.ToString().ToLowerInvariant() + ".");
			}
		}

		/// <summary>A parameter value as SQLite stores it: GUIDs and dates as text, bits as 0/1.</summary>
		static object ToStored(object value) {
			switch (value) {
				case Guid guid: return guid.ToString("D").ToUpperInvariant();
				case DateTime date: return date.ToString(DateFormat, CultureInfo.InvariantCulture);
				case bool bit: return bit ? 1L : 0L;
				default: return value;
			}
		}

		static bool IsNull(object value) {
			return value == null || value is DBNull;
		}

		static DateTime ToDate(object value) {
			return value is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture) : System.Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}

		static bool ToBit(object value) {
			if (value is string text && bool.TryParse(text, out bool bit)) return bit;
			return System.Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
		}

		/// <summary>DATEDIFF counts the day or month boundaries crossed between two dates.</summary>
		static long? DateDiff(string unit, object start, object end) {
			if (IsNull(start) || IsNull(end)) return null;
			DateTime from = ToDate(start), to = ToDate(end);
			switch (unit) {
				case "day": return (long)(to.Date - from.Date).TotalDays;
				case "month": return (to.Year - from.Year) * 12 + to.Month - from.Month;
				default: throw new SqlError(155, "'" + unit + "' is not a recognized datediff option.");
			}
		}

		/// <summary>CONVERT to varbinary (a bigint gives its 8 bytes, high byte first) or to text (style 1 and 2 write bytes as hex).</summary>
		static object Convert(string type, object value, long style) {
			if (IsNull(value)) return null;
			switch (type) {
				case "varbinary":
				case "binary":
					if (value is long number) return BitConverter.GetBytes(number).Reverse().ToArray();
					return value as byte[] ?? Encoding.Unicode.GetBytes(System.Convert.ToString(value, CultureInfo.InvariantCulture));
				case "varchar":
				case "nvarchar":
				case "char":
				case "nchar":
					if (value is byte[] bytes) return style == 1 || style == 2 ? (style == 1 ? "0x" : "") + System.Convert.ToHexString(bytes) : Encoding.Latin1.GetString(bytes);
					return System.Convert.ToString(value, CultureInfo.InvariantCulture);
				default: throw new SqlError(529, "CONVERT to " + type + " is not supported here.");
			}
		}

		/// <summary>SQL Server's +: joins text when either side is text, adds numbers otherwise.</summary>
		static object Add(object left, object right) {
			if (IsNull(left) || IsNull(right)) return null;
			if (left is string || right is string) return System.Convert.ToString(left, CultureInfo.InvariantCulture) + System.Convert.ToString(right, CultureInfo.InvariantCulture);
			if (left is long a && right is long b) return a + b;
			return System.Convert.ToDouble(left, CultureInfo.InvariantCulture) + System.Convert.ToDouble(right, CultureInfo.InvariantCulture);
		}
	}
}
