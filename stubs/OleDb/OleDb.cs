// Stand-in for System.Data.OleDb with the Jet provider (Microsoft.Jet.OLEDB.4.0), which exists
// only on Windows. It holds just the members that the program calls and hands the work on to
// SQLite through Mono.Data.Sqlite; the word bank words.mdb is an SQLite file.
// Jet's ways that the program relies on are kept: integers come back as Int32, '?' placeholders
// are bound in the order the values were added, the engine's errors are OleDbException, and the
// data source may use '\' as its separator.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbException : Exception
	{
		public OleDbException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	public class OleDbConnection
	{
		internal readonly SqliteConnection sqlite;

		public OleDbConnection(string connectionString)
		{
			string file = "";
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().Equals("data source", StringComparison.OrdinalIgnoreCase))
					file = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
			}
			sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
		}

		public void Open()
		{
			OleDbCommand.Jet(() => { sqlite.Open(); return null; });
		}

		public void Close()
		{
			sqlite.Close();
		}
	}

	public class OleDbParameterCollection
	{
		internal readonly List<object> values = new List<object>();

		// Jet binds '?' by position: the name is not used.
		public void AddWithValue(string parameterName, object value)
		{
			values.Add(value);
		}
	}

	public class OleDbCommand
	{
		readonly string sql;
		readonly OleDbConnection conn;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			sql = cmdText;
			conn = connection;
			Parameters = new OleDbParameterCollection();
		}

		public OleDbParameterCollection Parameters { get; private set; }

		public object ExecuteScalar()
		{
			return Jet(() => Int32Of(Command().ExecuteScalar()));
		}

		public int ExecuteNonQuery()
		{
			return (int)Jet(() => Command().ExecuteNonQuery());
		}

		public OleDbDataReader ExecuteReader()
		{
			return (OleDbDataReader)Jet(() => new OleDbDataReader(Command().ExecuteReader()));
		}

		SqliteCommand Command()
		{
			SqliteCommand cmd = new SqliteCommand(sql, conn.sqlite);
			foreach (object value in Parameters.values)
				cmd.Parameters.Add(new SqliteParameter { Value = value });
			return cmd;
		}

		internal static object Jet(Func<object> work)
		{
			try
			{
				return work();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		// Jet has no 64-bit integers: COUNT(*) and autonumbers are Int32.
		internal static object Int32Of(object value)
		{
			return value is long ? (object)(int)(long)value : value;
		}
	}

	public class OleDbDataReader
	{
		readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return (bool)OleDbCommand.Jet(() => reader.Read());
		}

		public object this[string name]
		{
			get { return OleDbCommand.Int32Of(reader[name]); }
		}

		public void Close()
		{
			reader.Close();
		}
	}
}
