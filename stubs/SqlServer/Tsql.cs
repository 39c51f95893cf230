// Stand-in for SQL Server's T-SQL parser: splits a batch into statements and turns the T-SQL forms that
// the project sends into SQLite's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer {
	/// <summary>One token of a statement; a part in parentheses is one token holding its contents.</summary>
	class Token {
		public string Text;
		public string Space = "";
		public List<Token> Group;
		public string CloseSpace = "";

		public bool IsWord(params string[] words) {
			return Group == null && words.Any(word => string.Equals(Text, word, StringComparison.OrdinalIgnoreCase));
		}

		public bool IsString => Group == null && Text[0] == '\'';
		public bool IsName => Group == null && (char.IsLetter(Text[0]) || Text[0] == '_' || Text[0] == '"' || Text[0] == '#');
	}

	static class Tsql {
		static readonly string[] Keywords = { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "WHEN", "THEN", "ELSE", "CASE", "IS", "IN", "LIKE", "BY",
			"AS", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "SET", "VALUES", "DISTINCT", "TOP", "BETWEEN", "GROUP", "ORDER", "HAVING",
			"UNION", "ALL", "EXCEPT", "INTERSECT", "INTO", "EXISTS", "LIMIT" };
		static readonly string[] StatementStarts = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "SET", "BEGIN", "COMMIT", "ROLLBACK", "USE" };
		static readonly string[] JoinWords = { "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "CROSS" };
		static readonly string[] TextTypes = { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname", "uniqueidentifier" };

		/// <summary>Splits a batch at ';' and where a new statement starts without one, as T-SQL allows.</summary>
		public static List<List<Token>> Split(string batch) {
			var statements = new List<List<Token>>();
			var current = new List<Token>();
			foreach (var token in Tokenize(batch)) {
				if (token.Text == ";" && token.Group == null) {
					if (current.Count > 0) statements.Add(current);
					current = new List<Token>();
					continue;
				}
				if (current.Count > 0 && token.IsWord(StatementStarts) && !ContinuesStatement(current, token)) {
					statements.Add(current);
					current = new List<Token>();
				}
				current.Add(token);
			}
			if (current.Count > 0) statements.Add(current);
			return statements;
		}

		static bool ContinuesStatement(List<Token> current, Token token) {
			var previous = current[current.Count - 1];
			if (token.IsWord("SELECT"))
				return current[0].IsWord("INSERT") && !current.Any(part => part.IsWord("VALUES")) || current.Count > 1 && current[1].IsWord("VIEW") || previous.IsWord("UNION", "ALL", "EXCEPT", "INTERSECT");
			if (token.IsWord("SET")) return current[0].IsWord("UPDATE");
			return previous.IsWord("ON");
		}

		static List<Token> Tokenize(string sql) {
			var stack = new Stack<List<Token>>();
			var level = new List<Token>();
			var space = new StringBuilder();
			int i = 0;
			char At(int index) => index < sql.Length ? sql[index] : '\0';
			void Add(string text) {
				level.Add(new Token { Text = text, Space = space.ToString() });
				space.Clear();
			}
			string Quoted(char close) {
				int start = i++;
				while (i < sql.Length && !(sql[i] == close && At(i + 1) != close)) i += sql[i] == close ? 2 : 1;
				i++;
				return sql.Substring(start, Math.Min(i, sql.Length) - start);
			}
			string NamePart() {
				if (sql[i] == '[') return "\"" + Quoted(']').Trim('[', ']').Replace("]]", "]").Replace("\"", "\"\"") + "\"";
				if (sql[i] == '"') return Quoted('"');
				if (sql[i] == '*') return sql[i++].ToString();
				int start = i;
				while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || "_@#$".IndexOf(sql[i]) >= 0)) i++;
				return sql.Substring(start, i - start);
			}
			while (i < sql.Length) {
				char c = sql[i];
				if (char.IsWhiteSpace(c)) {
					space.Append(c);
					i++;
				} else if (c == '-' && At(i + 1) == '-' || c == '/' && At(i + 1) == '*') {
					int end = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2, StringComparison.Ordinal) + 2;
					i = end < 2 ? sql.Length : end;
					space.Append(' ');
				} else if (c == '(') {
					Add("(");
					level[level.Count - 1].Group = new List<Token>();
					stack.Push(level);
					level = level[level.Count - 1].Group;
					i++;
				} else if (c == ')') {
					if (stack.Count == 0) throw new SqlError(102, "Incorrect syntax near ')'.");
					level = stack.Pop();
					level[level.Count - 1].CloseSpace = space.ToString();
					space.Clear();
					i++;
				} else if (c == '\'' || (c == 'N' || c == 'n') && At(i + 1) == '\'') {
					if (c != '\'') i++;
					string literal = Quoted('\'');
					// SQL Server reads a GUID in braces as the GUID itself.
					if (literal.Length == 40 && literal[1] == '{' && literal[38] == '}') literal = "'" + literal.Substring(2, 36) + "'";
					Add(literal);
				} else if (c == '0' && (At(i + 1) == 'x' || At(i + 1) == 'X')) {
					int start = i += 2;
					while (Uri.IsHexDigit(At(i))) i++;
					Add("X'" + sql.Substring(start, i - start) + "'");
				} else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(i + 1))) {
					int start = i;
					while (char.IsDigit(At(i)) || At(i) == '.') i++;
					if ((At(i) == 'e' || At(i) == 'E') && (char.IsDigit(At(i + 1)) || "+-".IndexOf(At(i + 1)) >= 0 && char.IsDigit(At(i + 2)))) i += 2;
					while (char.IsDigit(At(i))) i++;
					Add(sql.Substring(start, i - start));
				} else if (char.IsLetter(c) || "_@#[\"".IndexOf(c) >= 0) {
					var name = new StringBuilder(NamePart());
					while (At(i) == '.' && (char.IsLetter(At(i + 1)) || "_[\"*".IndexOf(At(i + 1)) >= 0)) {
						i++;
						name.Append('.').Append(NamePart());
					}
					string text = name.ToString();
					// A dbo schema prefix is dropped, so dbo.T and T name the same table. Any
					// other prefix reaches SQLite as written, where SQL Server would resolve it as
					// a schema.
					if (text.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) || text.StartsWith("\"dbo\".")) text = text.Substring(text.IndexOf('.') + 1);
					Add(text);
				} else {
					string pair = sql.Substring(i, Math.Min(2, sql.Length - i));
					string text = new[] { "<>", "!=", "<=", ">=", "||" }.Contains(pair) ? pair : c.ToString();
					i += text.Length;
					Add(text);
				}
			}
			if (stack.Count > 0) throw new SqlError(102, "Incorrect syntax: missing ')'.");
			return level;
		}

		/// <summary>
		/// SQLite text of one statement. aliasTypes gets each column alias of its select list, with the SQL Server
		/// type of the aliased expression where the expression tells it (see ExpressionType).
		/// </summary>
		public static string Translate(List<Token> statement, Dictionary<string, SqlType?> aliasTypes, Func<string, SqlType?> columnType) {
			// Only the first word is sent, so a transaction name after BEGIN TRANSACTION or COMMIT
			// is lost. SQLite's BEGIN fails inside an open transaction, where SQL Server nests
			// transactions and counts them.
			if (statement[0].IsWord("BEGIN", "COMMIT", "ROLLBACK")) return statement[0].Text;
			if (statement.Count > 3 && statement[0].IsWord("CREATE") && statement[1].IsWord("TABLE") && statement[3].Group != null) {
				// Anything after the column list, such as a filegroup or table options, is thrown
				// away rather than applied as SQL Server would.
				statement.RemoveRange(4, statement.Count - 4);
				AddTextCollation(statement[3].Group);
			}
			Rewrite(statement);
			if (statement[0].IsWord("SELECT")) CollectAliasTypes(statement, aliasTypes, columnType);
			var text = new StringBuilder();
			Write(statement, text);
			return text.ToString();
		}

		static void Write(List<Token> level, StringBuilder text) {
			foreach (var token in level) {
				text.Append(token.Space).Append(token.Text);
				if (token.Group == null) continue;
				Write(token.Group, text);
				text.Append(token.CloseSpace).Append(')');
			}
		}

		/// <summary>Text and GUID columns compare case-insensitively, like SQL Server's default collation.</summary>
		static void AddTextCollation(List<Token> columns) {
			for (int i = 0; i < columns.Count; i++) {
				bool definitionStart = i == 0 || columns[i - 1].Text == ",";
				if (!definitionStart || i + 1 >= columns.Count || columns[i].IsWord("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK")) continue;
				int afterType = i + 2 < columns.Count && columns[i + 2].Group != null ? i + 3 : i + 2;
				if (columns[i + 1].IsWord(TextTypes)) columns.InsertRange(afterType, new[] { new Token { Text = "COLLATE", Space = " " }, new Token { Text = "NOCASE", Space = " " } });
			}
			// CLUSTERED and NONCLUSTERED are dropped, so keys get SQLite's own storage rather than
			// the clustered index SQL Server would build.
			columns.RemoveAll(token => token.IsWord("CLUSTERED", "NONCLUSTERED"));
		}

		static void Rewrite(List<Token> level) {
			foreach (var token in level)
				if (token.Group != null) Rewrite(token.Group);
			for (int i = 0; i < level.Count; i++) {
				var token = level[i];
				var arguments = i + 1 < level.Count ? level[i + 1].Group : null;
				// A (max) length becomes (-1). SQLite ignores declared lengths altogether, so no
				// column length is enforced here, where SQL Server rejects values that are too
				// long.
				if (token.Group != null && token.Group.Count == 1 && token.Group[0].IsWord("max"))
					token.Group[0].Text = "-1";
				else if (arguments != null && token.IsWord("ISNULL"))
					token.Text = "ifnull";
				else if (arguments != null && token.IsWord("RIGHT"))
					token.Text = "tsql_right";
				else if (arguments != null && arguments.Count > 2 && token.IsWord("DATEDIFF", "CONVERT")) {
					// The unit or target type becomes a text argument: DATEDIFF('day', …), tsql_convert('varbinary', …).
					arguments[0].Text = "'" + arguments[0].Text.ToLowerInvariant() + "'";
					if (arguments[1].Group != null) arguments.RemoveAt(1);
					if (token.IsWord("CONVERT")) token.Text = "tsql_convert";
				} else if (arguments != null && arguments.Count > 2 && token.IsWord("CAST") && arguments[arguments.Count - 1].IsWord("bit") && arguments[arguments.Count - 2].IsWord("AS")) {
					token.Text = "tsql_bit";
					arguments.RemoveRange(arguments.Count - 2, 2);
				} else if (token.IsWord("'false'", "'true'") && (IsComparison(i > 0 ? level[i - 1] : null) || IsComparison(i + 1 < level.Count ? level[i + 1] : null)))
					token.Text = token.IsWord("'true'") ? "1" : "0";
			}
			RewriteConcatenation(level);
			RewriteNestedJoins(level);
			RewriteTop(level);
		}

		static bool IsComparison(Token token) {
			return token != null && token.Group == null && new[] { "=", "<>", "!=" }.Contains(token.Text);
		}

		static bool EndsOperand(Token token) {
			return token.Group != null || token.IsString || char.IsDigit(token.Text[0]) || token.Text[0] == '@' || token.IsWord("END", "NULL")
				|| token.IsName && !token.IsWord(Keywords);
		}

		/// <summary>'a + b' becomes tsql_add(a, b), which adds numbers and joins text as SQL Server's + does.</summary>
		static void RewriteConcatenation(List<Token> level) {
			for (int i = 1; i < level.Count - 1; i++) {
				if (level[i].Text != "+" || level[i].Group != null || !EndsOperand(level[i - 1])) continue;
				int start = OperandStart(level, i - 1), end = OperandEnd(level, i + 1);
				var arguments = level.GetRange(start, i - start);
				arguments.Add(new Token { Text = "," });
				arguments.AddRange(level.GetRange(i + 1, end - i - 1));
				var call = new Token { Text = "tsql_add", Space = level[start].Space };
				arguments[0].Space = "";
				level.RemoveRange(start, end - start);
				level.InsertRange(start, new[] { call, new Token { Text = "(", Group = arguments } });
				i = start;
			}
		}

		static int AtomStart(List<Token> level, int index) {
			if (level[index].IsWord("END")) {
				for (int depth = 0; index >= 0; index--) {
					if (level[index].IsWord("END")) depth++;
					if (level[index].IsWord("CASE") && --depth == 0) return index;
				}
				throw new SqlError(102, "Incorrect syntax near 'END'.");
			}
			return level[index].Group != null && index > 0 && level[index - 1].IsName && !level[index - 1].IsWord(Keywords) ? index - 1 : index;
		}

		static int OperandStart(List<Token> level, int index) {
			int start = AtomStart(level, index);
			while (start >= 2 && level[start - 1].Group == null && "*/%-&|^".Contains(level[start - 1].Text) && EndsOperand(level[start - 2]))
				start = AtomStart(level, start - 2);
			if (start >= 1 && level[start - 1].Text == "-" && (start == 1 || !EndsOperand(level[start - 2]))) start--;
			return start;
		}

		static int AtomEnd(List<Token> level, int index) {
			if (index >= level.Count) throw new SqlError(102, "Incorrect syntax near '+'.");
			if (level[index].Group == null && (level[index].Text == "-" || level[index].Text == "~")) return AtomEnd(level, index + 1);
			if (level[index].IsWord("CASE")) {
				for (int depth = 0; index < level.Count; index++) {
					if (level[index].IsWord("CASE")) depth++;
					if (level[index].IsWord("END") && --depth == 0) return index + 1;
				}
				throw new SqlError(102, "Incorrect syntax near 'CASE'.");
			}
			return index + 1 < level.Count && level[index + 1].Group != null && level[index].IsName ? index + 2 : index + 1;
		}

		static int OperandEnd(List<Token> level, int index) {
			int end = AtomEnd(level, index);
			while (end < level.Count - 1 && level[end].Group == null && "*/%".Contains(level[end].Text)) end = AtomEnd(level, end + 1);
			return end;
		}

		/// <summary>
		/// T-SQL's "A LEFT JOIN B INNER JOIN C ON … ON …" joins A with the join of B and C; SQLite needs that
		/// inner join in parentheses: "A LEFT JOIN (B INNER JOIN C ON …) ON …".
		/// </summary>
		static void RewriteNestedJoins(List<Token> level) {
			int from = level.FindIndex(token => token.IsWord("FROM"));
			if (from < 0) return;
			int end = level.FindIndex(from, token => token.IsWord("WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT"));
			if (end < 0) end = level.Count;
			ParseJoins(level, from + 1, ref end, false);
		}

		static int ParseJoins(List<Token> level, int position, ref int end, bool nested) {
			position = SkipSource(level, position, end);
			while (position < end) {
				int right = SkipJoinWords(level, position, end);
				if (right == position) {
					if (nested || level[position].Text != ",") return position;
					position = SkipSource(level, position + 1, end);
					continue;
				}
				if (level[position].IsWord("CROSS")) {
					position = SkipSource(level, right, end);
					continue;
				}
				int rightEnd = ParseJoins(level, right, ref end, true);
				if (rightEnd != SkipSource(level, right, end)) {
					var group = new Token { Text = "(", Space = level[right].Space, Group = level.GetRange(right, rightEnd - right) };
					level.RemoveRange(right, rightEnd - right);
					level.Insert(right, group);
					end -= rightEnd - right - 1;
					rightEnd = right + 1;
				}
				position = rightEnd;
				if (position < end && level[position].IsWord("ON"))
					do position++; while (position < end && !level[position].IsWord("ON") && SkipJoinWords(level, position, end) == position);
			}
			return position;
		}

		static int SkipSource(List<Token> level, int position, int end) {
			position++;
			if (position < end && level[position].IsWord("AS")) position++;
			if (position < end && level[position].IsName && !level[position].IsWord(Keywords)) position++;
			return position;
		}

		static int SkipJoinWords(List<Token> level, int position, int end) {
			int start = position;
			while (position < end && level[position].IsWord(JoinWords) && !level[position].IsWord("JOIN") && (position + 1 >= end || level[position + 1].Group == null)) position++;
			if (position < end && level[position].IsWord("OUTER")) position++;
			return position < end && level[position].IsWord("JOIN") ? position + 1 : start;
		}

		/// <summary>"SELECT TOP n …" becomes "SELECT … LIMIT n".</summary>
		static void RewriteTop(List<Token> level) {
			int top = level.Count > 2 && level[0].IsWord("SELECT") ? (level[1].IsWord("DISTINCT", "ALL") ? 2 : 1) : 0;
			// Only the plain form is handled: n moves to a LIMIT at the end. A PERCENT or WITH
			// TIES after it is not understood, though SQL Server accepts both.
			if (top == 0 || !level[top].IsWord("TOP")) return;
			var count = level[top + 1];
			level.RemoveRange(top, 2);
			level.Add(new Token { Text = "LIMIT", Space = " " });
			count.Space = " ";
			level.Add(count);
		}

		static void CollectAliasTypes(List<Token> select, Dictionary<string, SqlType?> aliasTypes, Func<string, SqlType?> columnType) {
			int end = select.FindIndex(token => token.IsWord("FROM"));
			var item = new List<Token>();
			foreach (var token in select.Skip(1).Take((end < 0 ? select.Count : end) - 1).Append(new Token { Text = "," })) {
				if (token.Text != "," || token.Group != null) {
					item.Add(token);
					continue;
				}
				if (item.Count > 2 && item[item.Count - 2].IsWord("AS"))
					aliasTypes[item[item.Count - 1].Text.Trim('"', '\'')] = ExpressionType(item.GetRange(0, item.Count - 2), columnType);
				item.Clear();
			}
		}

		/// <summary>
		/// The type of a column, function call, literal or CASE whose branches tell it; null where only the values can.
		/// columnType gives the declared type of a column name.
		/// </summary>
		static SqlType? ExpressionType(List<Token> expression, Func<string, SqlType?> columnType) {
			if (expression.Count == 1 && expression[0].Group != null) return ExpressionType(expression[0].Group, columnType);
			if (expression.Count == 1 && expression[0].IsString) return SqlType.NVarChar;
			if (expression.Count == 1 && expression[0].IsName && !expression[0].IsWord(Keywords)) return columnType(expression[0].Text.Split('.').Last().Trim('"'));
			if (expression.Count == 2 && expression[1].Group != null && expression[0].IsName) {
				var arguments = expression[1].Group;
				switch (expression[0].Text.ToLowerInvariant()) {
					case "tsql_bit": return SqlType.Bit;
					case "datediff":
					case "count": return SqlType.Int;
					case "getutcdate": return SqlType.DateTime;
					case "tsql_convert": return Database.DeclaredType(arguments[0].Text.Trim('\''));
					case "ifnull": return ExpressionType(arguments.TakeWhile(token => token.Text != ",").ToList(), columnType);
				}
			}
			if (expression.Count < 3 || !expression[0].IsWord("CASE") || !expression[expression.Count - 1].IsWord("END")) return null;
			SqlType? result = null;
			var branch = new List<Token>();
			bool inBranch = false;
			int depth = 0;
			foreach (var token in expression.Skip(1)) {
				if (depth == 0 && token.IsWord("WHEN", "THEN", "ELSE", "END")) {
					if (inBranch && !(branch.Count == 1 && branch[0].IsWord("NULL"))) {
						var type = ExpressionType(branch, columnType);
						if (type == null) return null;
						result = result == null || type > result ? type : result;
					}
					inBranch = token.IsWord("THEN", "ELSE");
					branch.Clear();
					continue;
				}
				if (token.IsWord("CASE")) depth++;
				if (token.IsWord("END")) depth--;
				branch.Add(token);
			}
			return result;
		}
	}
}
