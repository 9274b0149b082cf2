using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using Mono.Data.Sqlite;
using Welririx.Core.Business;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The SQLite database: its file, made from schema.sql on first use, the commands run on it
	/// (every value a parameter @p0, @p1 …) and the transaction of the current thread, which the
	/// commands run inside while one is open.
	/// </summary>
	[Serializable]
	public class DataProvider
	{
		public static readonly DataProvider Default = new DataProvider();

		public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		private static readonly object s_lock = new object();
		private static string s_databasePath;
		private static string s_schemaPath;
		private static string s_createdPath;
		private static readonly Dictionary<string, DataTable> s_tableInfo = new Dictionary<string, DataTable>();

		[ThreadStatic] private static SqliteConnection t_connection;
		[ThreadStatic] private static SqliteTransaction t_transaction;
		[ThreadStatic] private static int t_depth;

		/// <summary>The database file: the appSetting DatabasePath (default App_Data/welririx.db) under the web root; tests set it.</summary>
		public static string DatabasePath
		{
			get
			{
				if (s_databasePath == null)
				{
					string path = ConfigurationManager.AppSettings["DatabasePath"] ?? "App_Data/welririx.db";
					string root = HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
					s_databasePath = Path.Combine(root, path);
				}
				return s_databasePath;
			}
			set { s_databasePath = value; }
		}

		/// <summary>The script the database is made from: schema.sql beside the database file unless set.</summary>
		public static string SchemaPath
		{
			get { return s_schemaPath ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(DatabasePath)), "schema.sql"); }
			set { s_schemaPath = value; }
		}

		public Result BeginTransaction()
		{
			try
			{
				if (t_depth == 0)
				{
					t_connection = Open();
					t_transaction = t_connection.BeginTransaction();
				}
				t_depth++;
				return Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(-1L, ResultSeverity.Error, ex);
			}
		}

		/// <summary>Ends one BeginTransaction; the outermost one commits.</summary>
		public Result Commit()
		{
			if (t_depth == 0)
				return Result.Success;
			if (--t_depth > 0)
				return Result.Success;
			try
			{
				t_transaction.Commit();
				return Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(-1L, ResultSeverity.Error, ex);
			}
			finally
			{
				Close();
			}
		}

		/// <summary>Undoes the whole open transaction, however deep.</summary>
		public Result Rollback()
		{
			if (t_depth == 0)
				return Result.Success;
			try
			{
				t_transaction.Rollback();
				return Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(-1L, ResultSeverity.Error, ex);
			}
			finally
			{
				Close();
			}
		}

		/// <summary>Runs a SELECT; the rows come back in a table whose columns are named as the SELECT names them (integers as int, as the keys are).</summary>
		internal Result Query(string sql, object[] args, out DataTable table)
		{
			table = new Paging.DataTablePager();
			DataTable result = table;
			return Run(sql, args, delegate (SqliteCommand command)
			{
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					for (int i = 0; i < reader.FieldCount; i++)
						result.Columns.Add(reader.GetName(i), reader.GetFieldType(i) == typeof(long) ? typeof(int) : reader.GetFieldType(i) ?? typeof(object));
					object[] values = new object[reader.FieldCount];
					while (reader.Read())
					{
						reader.GetValues(values);
						result.Rows.Add(values);
					}
				}
			});
		}

		/// <summary>Runs an INSERT, UPDATE or DELETE; gives the rows changed and the last key inserted.</summary>
		internal Result Execute(string sql, object[] args, out int rows, out long lastKey)
		{
			int changed = 0;
			long key = 0;
			Result result = Run(sql, args, delegate (SqliteCommand command)
			{
				changed = command.ExecuteNonQuery();
				command.CommandText = "SELECT last_insert_rowid()";
				command.Parameters.Clear();
				key = Convert.ToInt64(command.ExecuteScalar());
			});
			rows = changed;
			lastKey = key;
			return result;
		}

		/// <summary>The columns of a table (PRAGMA table_info: name, type, pk …); empty when there is no such table.</summary>
		internal DataTable TableInfo(string table)
		{
			return Pragma("SELECT name, type, pk FROM pragma_table_info(@p0)", table);
		}

		/// <summary>The references of a table (PRAGMA foreign_key_list: table, from, to).</summary>
		internal DataTable ForeignKeys(string table)
		{
			return Pragma("SELECT \"table\", \"from\", \"to\" FROM pragma_foreign_key_list(@p0)", table);
		}

		/// <summary>The value as it is stored: text for dates ("" = null), Y/N for flags, the key of a component.</summary>
		public static object ToDb(object value)
		{
			if (value == null || value is DBNull)
				return DBNull.Value;
			if (value is DateTime)
			{
				DateTime date = (DateTime)value;
				return date == DateTime.MinValue ? (object)DBNull.Value : date.ToString(DateFormat, CultureInfo.InvariantCulture);
			}
			if (value is bool)
				return (bool)value ? "Y" : "N";
			if (value is IComponent)
			{
				object key = ((IComponent)value).PrimaryKey;
				if (key is string && ((string)key).Trim().Length == 0)
					return " ";
				return key ?? DBNull.Value;
			}
			if (value is Enum)
				return Convert.ToInt32(value);
			return value;
		}

		private DataTable Pragma(string sql, string table)
		{
			string key = sql + "|" + table;
			lock (s_lock)
			{
				DataTable info;
				if (s_tableInfo.TryGetValue(key, out info))
					return info;
			}
			DataTable result;
			Result r = Query(sql, new object[] { table }, out result);
			if (r.HasFailed)
				throw new InvalidOperationException(r.Description);
			lock (s_lock)
				s_tableInfo[key] = result;
			return result;
		}

		private Result Run(string sql, object[] args, Action<SqliteCommand> action)
		{
			SqliteConnection connection = null;
			try
			{
				connection = t_depth > 0 ? t_connection : Open();
				using (SqliteCommand command = connection.CreateCommand())
				{
					command.CommandText = sql;
					command.Transaction = t_depth > 0 ? t_transaction : null;
					for (int i = 0; args != null && i < args.Length; i++)
						command.Parameters.AddWithValue("@p" + i, ToDb(args[i]));
					action(command);
				}
				return Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(-1L, ResultSeverity.Error, ex);
			}
			finally
			{
				if (connection != null && t_depth == 0)
					connection.Dispose();
			}
		}

		private static SqliteConnection Open()
		{
			string path = Path.GetFullPath(DatabasePath);
			lock (s_lock)
			{
				if (s_createdPath != path)
				{
					if (!File.Exists(path) || new FileInfo(path).Length == 0)
						Create(path);
					s_createdPath = path;
				}
			}
			SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
			connection.Open();
			return connection;
		}

		private static void Create(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			string script = File.ReadAllText(SchemaPath);
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3"))
			{
				connection.Open();
				using (SqliteTransaction transaction = connection.BeginTransaction())
				using (SqliteCommand command = connection.CreateCommand())
				{
					command.Transaction = transaction;
					command.CommandText = script;
					command.ExecuteNonQuery();
					transaction.Commit();
				}
			}
		}

		private static void Close()
		{
			t_depth = 0;
			if (t_transaction != null)
				t_transaction.Dispose();
			if (t_connection != null)
				t_connection.Dispose();
			t_transaction = null;
			t_connection = null;
		}
	}
}
