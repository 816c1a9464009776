// Stand-in for the SQL Server database that the program reached through System.Data.OleDb.
// It keeps the OleDb types that the code calls and runs their SQL on a SQLite file (Mono.Data.Sqlite),
// keeping the SQL Server behaviours the code relies on: TOP n, GETDATE(), DATEDIFF/DATEPART with bare unit
// words, "date - GETDATE()" as days, string '+', Int32 integers, bit columns as Boolean, case-insensitive
// column names, dates ordered as dates, several statements in one command, positional '?' parameters and
// @@IDENTITY (the connection's last inserted id).
// Results are read whole when a command runs, so a reader holds no lock and may be closed at any time.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { BigInt, Binary, Boolean, Char, Date, DBTimeStamp, Decimal, Double, Integer, VarChar, VarWChar, WChar }

	public sealed class OleDbConnection : IDisposable
	{
		internal SqliteConnection Inner;
		static OleDbConnection()
		{
			SqliteFunction.RegisterFunction(typeof(GetDateFunction));
			SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
			SqliteFunction.RegisterFunction(typeof(DatePartFunction));
			SqliteFunction.RegisterFunction(typeof(DaysFunction));
			SqliteFunction.RegisterFunction(typeof(DateOrderCollation));
		}

		public OleDbConnection(string connectionString)
		{
			string file = connectionString ?? "";
			Match m = Regex.Match(file, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
			if (m.Success) file = m.Groups[1].Value.Trim();
			if (!Path.IsPathRooted(file)) file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
			Create(file);
			Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
		}

		static readonly object creating = new object();

		// The database is made from the schema and seed SQL files beside it (in name order) when it is missing.
		static void Create(string file)
		{
			lock (creating)
			{
				if (File.Exists(file)) return;
				string temp = file + ".new";
				File.Delete(temp);
				using (SqliteConnection c = new SqliteConnection("Data Source=" + temp + ";Version=3"))
				{
					c.Open();
					string[] scripts = Directory.GetFiles(Path.GetDirectoryName(file), "*.sql");
					Array.Sort(scripts, StringComparer.Ordinal);
					foreach (string script in scripts)
						using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), c)) cmd.ExecuteNonQuery();
					using (SqliteCommand cmd = new SqliteCommand("PRAGMA journal_mode=WAL", c)) cmd.ExecuteNonQuery();
				}
				File.Move(temp, file);
			}
		}

		public ConnectionState State { get { return Inner.State; } }

		public void Open()
		{
			if (Inner.State == ConnectionState.Open) return;
			Inner.Open();
			using (SqliteCommand c = new SqliteCommand("PRAGMA busy_timeout=10000", Inner)) c.ExecuteNonQuery();
		}

		public void Close() { Inner.Close(); }
		public void Dispose() { Inner.Dispose(); }
	}

	public sealed class OleDbParameter
	{
		public string ParameterName;
		public OleDbType OleDbType;
		public int Size;
		public object Value;
	}

	public sealed class OleDbParameterCollection
	{
		internal List<OleDbParameter> Items = new List<OleDbParameter>();
		public OleDbParameter Add(string name, OleDbType type, int size)
		{
			OleDbParameter p = new OleDbParameter();
			p.ParameterName = name; p.OleDbType = type; p.Size = size;
			Items.Add(p);
			return p;
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		public string CommandText;
		public OleDbConnection Connection;
		public OleDbParameterCollection Parameters = new OleDbParameterCollection();

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			CommandText = commandText; Connection = connection;
		}

		SqliteCommand Prepare()
		{
			Connection.Open();
			SqliteCommand c = new SqliteCommand(SqlServerText.Translate(CommandText), Connection.Inner);
			foreach (OleDbParameter p in Parameters.Items)
				c.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
			return c;
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand c = Prepare()) return c.ExecuteNonQuery();
		}

		public OleDbDataReader ExecuteReader() { return new OleDbDataReader(ExecuteTable()); }
		public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return ExecuteReader(); }

		internal DataTable ExecuteTable()
		{
			using (SqliteCommand c = Prepare())
			using (SqliteDataReader r = c.ExecuteReader())
			{
				DataTable table = null;
				do
				{
					if (table == null && r.FieldCount > 0) table = Read(r);
				} while (r.NextResult());
				return table ?? new DataTable();
			}
		}

		// Reads one result set, giving each value the type that SQL Server would have given it.
		static DataTable Read(SqliteDataReader r)
		{
			int n = r.FieldCount;
			string[] declared = new string[n];
			for (int i = 0; i < n; i++) declared[i] = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
			List<object[]> rows = new List<object[]>();
			while (r.Read())
			{
				object[] row = new object[n];
				for (int i = 0; i < n; i++) row[i] = Convert(r, i, declared[i]);
				rows.Add(row);
			}
			DataTable table = new DataTable("Table");
			for (int i = 0; i < n; i++)
			{
				Type type = null;
				foreach (object[] row in rows)
				{
					if (row[i] == DBNull.Value) continue;
					if (type == null) type = row[i].GetType();
					else if (type != row[i].GetType()) { type = typeof(object); break; }
				}
				string name = r.GetName(i), unique = name;
				for (int k = 1; table.Columns.Contains(unique); k++) unique = name + k;
				table.Columns.Add(unique, type ?? typeof(string));
			}
			foreach (object[] row in rows) table.Rows.Add(row);
			table.AcceptChanges();
			return table;
		}

		static object Convert(SqliteDataReader r, int i, string declared)
		{
			if (r.IsDBNull(i)) return DBNull.Value;
			if (declared.Contains("date") || declared.Contains("time"))
			{
				string text = r.GetString(i);
				DateTime d;
				return DateTime.TryParse(text, out d) ? (object)d : text;
			}
			object v = r.GetValue(i);
			if (declared == "bit" || declared == "boolean")
				return v is bool ? v : (object)(System.Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0);
			if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) return (int)(long)v;
			return v;
		}

		public void Dispose() { }
	}

	public sealed class OleDbDataReader : DbDataReader
	{
		readonly DataTableReader inner;
		internal OleDbDataReader(DataTable table) { inner = table.CreateDataReader(); }

		public override object this[int ordinal] { get { return inner[ordinal]; } }
		public override object this[string name] { get { return inner[name]; } }
		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return -1; } }
		public override void Close() { inner.Close(); }
		public override bool GetBoolean(int ordinal) { return System.Convert.ToBoolean(inner[ordinal]); }
		public override byte GetByte(int ordinal) { return System.Convert.ToByte(inner[ordinal]); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return System.Convert.ToChar(inner[ordinal]); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return System.Convert.ToDateTime(inner[ordinal]); }
		public override decimal GetDecimal(int ordinal) { return System.Convert.ToDecimal(inner[ordinal]); }
		public override double GetDouble(int ordinal) { return System.Convert.ToDouble(inner[ordinal]); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
		public override float GetFloat(int ordinal) { return System.Convert.ToSingle(inner[ordinal]); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return System.Convert.ToInt16(inner[ordinal]); }
		public override int GetInt32(int ordinal) { return System.Convert.ToInt32(inner[ordinal]); }
		public override long GetInt64(int ordinal) { return System.Convert.ToInt64(inner[ordinal]); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
		public override string GetString(int ordinal) { return System.Convert.ToString(inner[ordinal]); }
		public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
		public override int GetValues(object[] values) { return inner.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
		public override bool NextResult() { return false; }
		public override bool Read() { return inner.Read(); }
	}

	public sealed class OleDbDataAdapter
	{
		readonly OleDbCommand command;
		public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
		{
			command = new OleDbCommand(selectCommandText, connection);
		}

		public int Fill(DataSet dataSet)
		{
			DataTable table = command.ExecuteTable();
			table.TableName = dataSet.Tables.Contains("Table") ? "Table" + dataSet.Tables.Count : "Table";
			dataSet.Tables.Add(table);
			return table.Rows.Count;
		}
	}

	// Rewrites the SQL Server forms that the program writes into SQL that SQLite runs the same way.
	static class SqlServerText
	{
		static readonly Regex Top = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+", RegexOptions.IgnoreCase);
		static readonly Regex Unit = new Regex(@"\b(datediff|datepart)\s*\(\s*(\w+)\s*,", RegexOptions.IgnoreCase);
		// DATEPART's result is an integer column to SQL Server, so "datepart(year,x)='2024'" compares as numbers.
		static readonly Regex Part = new Regex(@"\bdatepart\s*\(('\w+',(?:[^()]|\([^()]*\))*)\)", RegexOptions.IgnoreCase);
		static readonly Regex MinusNow = new Regex(@"([\w\.\]\[]+)\s*-\s*getdate\(\)", RegexOptions.IgnoreCase);
		static readonly Regex Identity = new Regex(@"@@identity\b", RegexOptions.IgnoreCase);

		public static string Translate(string sql)
		{
			StringBuilder all = new StringBuilder();
			foreach (string statement in SplitStatements(sql))
			{
				string s = Concatenation(statement);
				s = Unit.Replace(s, "$1('$2',");
				s = Part.Replace(s, "CAST(DATEPART($1) AS integer)");
				s = MinusNow.Replace(s, "SQLSERVER_DAYS($1, GETDATE())");
				s = Identity.Replace(s, "last_insert_rowid()");
				Match m = Top.Match(s);
				if (m.Success) s = Top.Replace(s, "$1") + " LIMIT " + m.Groups[2].Value;
				all.Append(s).Append(";\n");
			}
			return all.ToString();
		}

		static List<string> SplitStatements(string sql)
		{
			List<string> list = new List<string>();
			StringBuilder current = new StringBuilder();
			bool quoted = false;
			foreach (char c in sql)
			{
				if (c == '\'') quoted = !quoted;
				if (c == ';' && !quoted)
				{
					if (current.ToString().Trim().Length > 0) list.Add(current.ToString());
					current.Length = 0;
				}
				else current.Append(c);
			}
			if (current.ToString().Trim().Length > 0) list.Add(current.ToString());
			return list;
		}

		// SQL Server joins strings with '+': a '+' beside a string literal becomes '||'.
		static string Concatenation(string sql)
		{
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '\'') quoted = !quoted;
				if (c == '+' && !quoted && (PrevNonSpace(sql, i) == '\'' || NextNonSpace(sql, i) == '\''))
				{
					sb.Append("||");
					continue;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		static char PrevNonSpace(string s, int i)
		{
			while (--i >= 0) if (!char.IsWhiteSpace(s[i])) return s[i];
			return '\0';
		}

		static char NextNonSpace(string s, int i)
		{
			while (++i < s.Length) if (!char.IsWhiteSpace(s[i])) return s[i];
			return '\0';
		}
	}

	static class SqlDate
	{
		public static bool TryGet(object value, out DateTime d)
		{
			d = DateTime.MinValue;
			if (value == null || value is DBNull) return false;
			if (value is DateTime) { d = (DateTime)value; return true; }
			return DateTime.TryParse(System.Convert.ToString(value, CultureInfo.CurrentCulture), out d);
		}
	}

	[SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
	sealed class GetDateFunction : SqliteFunction
	{
		public override object Invoke(object[] args) { return DateTime.Now.ToString(); }
	}

	[SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
	sealed class DateDiffFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime a, b;
			if (!SqlDate.TryGet(args[1], out a) || !SqlDate.TryGet(args[2], out b)) return null;
			switch (args[0].ToString().ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return (long)(b.Year - a.Year);
				case "month": case "mm": case "m": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
				case "day": case "dd": case "d": return (long)(b.Date - a.Date).TotalDays;
				case "hour": case "hh": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
				case "minute": case "mi": case "n": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
				default: return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
			}
		}

		static long Trunc(DateTime d, long unit) { return d.Ticks - d.Ticks % unit; }
	}

	[SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
	sealed class DatePartFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime d;
			if (!SqlDate.TryGet(args[1], out d)) return null;
			switch (args[0].ToString().ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return (long)d.Year;
				case "month": case "mm": case "m": return (long)d.Month;
				case "day": case "dd": case "d": return (long)d.Day;
				case "hour": case "hh": return (long)d.Hour;
				case "minute": case "mi": case "n": return (long)d.Minute;
				default: return (long)d.Second;
			}
		}
	}

	// "date - GETDATE()": SQL Server's difference of two datetimes, compared as days.
	[SqliteFunction(Name = "SQLSERVER_DAYS", Arguments = 2, FuncType = FunctionType.Scalar)]
	sealed class DaysFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime a, b;
			if (!SqlDate.TryGet(args[0], out a) || !SqlDate.TryGet(args[1], out b)) return null;
			return (a - b).TotalDays;
		}
	}

	// Columns declared "COLLATE DATEORDER" hold dates as the program writes them and sort as dates.
	[SqliteFunction(Name = "DATEORDER", FuncType = FunctionType.Collation)]
	sealed class DateOrderCollation : SqliteFunction
	{
		public override int Compare(string x, string y)
		{
			DateTime a, b;
			if (SqlDate.TryGet(x, out a) && SqlDate.TryGet(y, out b)) return a.CompareTo(b);
			return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
		}
	}
}
