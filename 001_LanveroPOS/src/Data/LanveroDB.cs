/*
 * Wraps one lazily opened OLE DB connection to an ACE database file and runs SQL text through it
 * for the rest of the program. Each query method logs its SQL and raises a shared in-flight
 * counter before using the connection. It lowers the counter in a finally block, so the counter
 * shows how many calls overlap on that one shared connection. Reader methods either hand the open
 * reader back inside an MVResponse, stream rows to a callback, or read one column of the first
 * row. AddColumn adds missing columns to an existing database and seeds defaults, two console
 * methods dump the schema or a table's rows, and Close shuts the connection until the next
 * DbConnection access reopens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Lanvero.POS.Class;

namespace Lanvero.POS.Data
{
	public class LanveroDB
	{

		/// <summary>
		/// Built once by the constructor; every connection DbConnection creates uses this same
		/// string.
		/// </summary>
		private string _connection_string;
		/// <summary>
		/// Number of methods currently between their Increment and Decrement calls, changed only
		/// through Interlocked.
		/// </summary>
		private int enter_counter = 0;

		private readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(LanveroDB));

		public LanveroDB(string location, string source, string password)
		{
			// The data source resolves to location\Excluded\source, e.g. location "C:\pos" and
			// source "a.accdb" give "C:\pos\Excluded\a.accdb".
			_connection_string = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0}\\{1};Jet OLEDB:Database Password={2};", Path.Combine(location, "Excluded"), source, password);
		}
		private OleDbConnection _db_connection;
		/// <summary>
		/// Every method in this class goes through this property, so they all share a single
		/// connection object.
		/// </summary>
		public OleDbConnection DbConnection
		{
			get
			{
				if (_db_connection == null)
				{
					_db_connection = new OleDbConnection(_connection_string);
				}
				// Any state other than Open triggers Open, which lets the property reconnect after
				// Close() without creating a new object.
				if (_db_connection.State != ConnectionState.Open)
				{
					_db_connection.Open();
				}

				return _db_connection;
			}
		}

		public void PrintDatabaseSchema()
		{
			OleDbConnection connection = DbConnection;
			// With no restrictions the provider also returns views and system tables, which the
			// TABLE_TYPE check below filters out.
			DataTable schema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

			Console.WriteLine("==== 데이터베이스 테이블/컬럼 구조 ====");

			foreach (DataRow table in schema.Rows)
			{
				string tableType = table["TABLE_TYPE"]?.ToString();
				if (tableType != "TABLE") continue; // 시스템 테이블 제외

				string tableName = table["TABLE_NAME"]?.ToString();
				Console.WriteLine("┌─ 테이블: " + tableName);

				// 해당 테이블의 컬럼 정보 가져오기
				DataTable columns = connection.GetOleDbSchemaTable(
					OleDbSchemaGuid.Columns,
					new object[] { null, null, tableName, null }
				);

				// The restriction array puts the table name in the third slot, so only that
				// table's columns come back.
				foreach (DataRow col in columns.Rows)
				{
					string colName = col["COLUMN_NAME"]?.ToString();
					// A missing DATA_TYPE falls back to 0, which prints as OleDbType.Empty.
					OleDbType data_type = (col["DATA_TYPE"] != DBNull.Value ? (OleDbType)col["DATA_TYPE"] : 0);
					string typeName = data_type.ToString();
					// Non-character columns have no maximum length, so they get 0 and print as
					// "-".
					int length = col["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value ? Convert.ToInt32(col["CHARACTER_MAXIMUM_LENGTH"]) : 0;

					Console.WriteLine($"│   └─ 컬럼: {colName}  | 타입: {typeName}  | 길이: {(length > 0 ? length.ToString() : "-")}");
				}
				Console.WriteLine("└────────────────────────────\n");
			}
		}

		/// <summary>
		/// Closing brackets in the name are doubled, so "a]b" becomes [a]]b]. All rows are buffered
		/// first because every column's width depends on its longest value.
		/// </summary>
		public void PrintTableRowsPretty(string tableName)
		{
			OleDbConnection db_con = DbConnection;
			// 데이터 읽기
			using (OleDbCommand cmd = new OleDbCommand("SELECT * FROM [" + tableName?.Replace("]", "]]") + "]", db_con))
			using (OleDbDataReader reader = cmd.ExecuteReader())
			{
				// An empty table prints nothing at all, not even the header.
				if (!reader.HasRows) { return; }

				// 모든 데이터 미리 읽기 (컬럼 폭 계산 위해)
				List<object[]> rows = new List<object[]>();
				while (reader.Read())
				{
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					rows.Add(values);
				}

				// 컬럼별 최대 길이 계산
				int[] maxlen = new int[reader.FieldCount];
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Widths start at the header length, so a column whose values are all shorter
					// still fits its name.
					maxlen[i] = reader.GetName(i).Length;
				}
				foreach (var row in rows)
				{
					for (int i = 0; i < reader.FieldCount; i++)
					{
						// NULL values count as the four-character text "NULL" when measuring
						// widths.
						string v = row[i] == null || row[i] == DBNull.Value ? "NULL" : row[i].ToString();
						if (v.Length > maxlen[i])
							maxlen[i] = v.Length;
					}
				}

				// 컬럼명 출력
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Each cell is padded to width plus two, e.g. header "id" with longest value
					// "12345" gives width 5, padded to 7 characters.
					Console.Write(reader.GetName(i).PadRight(maxlen[i] + 2));
				}
				Console.WriteLine();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// The dash row uses the same width plus two spaces, so it lines up under the
					// headers.
					Console.Write(new string('-', maxlen[i]) + "  ");
				}
				Console.WriteLine();

				// 데이터 출력
				foreach (var row in rows)
				{
					for (int i = 0; i < reader.FieldCount; i++)
					{
						string value = row[i] == null || row[i] == DBNull.Value ? "NULL" : row[i].ToString();
						Console.Write(value.PadRight(maxlen[i] + 2));
					}
					Console.WriteLine();
				}
			}
		}

		/// <summary>
		/// A log line is written only when another call is already inside, e.g. the counter going
		/// 1→2 logs "over counter =&gt; [2] =&gt; query".
		/// </summary>
		private void Increment(string query)
		{

			System.Threading.Interlocked.Increment(ref enter_counter);

			if (enter_counter > 1)
				_logger.Info("over counter => [" + enter_counter.ToString() + "] => " + query);
		}
		private void Decrement()
		{
			// 코드 실행 후 감소
			System.Threading.Interlocked.Decrement(ref enter_counter);
		}

		/// <summary>
		/// The connection object is kept, so the next DbConnection access reopens it.
		/// </summary>
		public void Close() // 접속 종료
		{
			if (_db_connection?.State == ConnectionState.Open)
				_db_connection.Close();
		}

		/// <summary>
		/// The reader is returned unread, and success becomes true as soon as ExecuteReader
		/// returns. The caller must read and close the reader. A failing query throws out of this
		/// method after the counter is lowered.
		/// </summary>
		public MVResponse<OleDbDataReader> SelectQuery(string query) // 테이블 SELECT 실행 (WHILE제작용으로 잔류)
		{
			_logger.Info(query);

			MVResponse<OleDbDataReader> response = new MVResponse<OleDbDataReader>();
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{

					response.data = cmd.ExecuteReader();
					response.success = true;
				}
			}
			finally
			{
				Decrement();
			}
			return response;
		}
		/// <summary>
		/// The reader comes back already positioned on the first row. Success is false when the
		/// query returns no rows.
		/// </summary>
		public MVResponse<OleDbDataReader> FirstQuery(string query) // 테이블 SELECT 하나만
		{

			_logger.Info(query);

			MVResponse<OleDbDataReader> response = new MVResponse<OleDbDataReader>();
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					response.data = cmd.ExecuteReader();
					response.success = response.data.Read();
				}
			}
			finally
			{
				Decrement();
			}
			return response;
		}
		/// <summary>
		/// The callback runs once per row while the reader sits on that row. The return value is
		/// the number of rows handled. An exception in the callback ends the loop and propagates
		/// after the reader is disposed.
		/// </summary>
		public int SelectNextQuery(string query, Action<OleDbDataReader> callback)
		{
			_logger.Info(query);

			int counter = 0;
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							callback.Invoke(reader);
							counter++;
						}
					}
				}

			}
			finally
			{
				Decrement();
			}
			return counter;
		}

		/// <summary>
		/// Each callback is awaited before the next Read, so rows are handled strictly one at a
		/// time. The counter stays raised across those awaits, so other calls made meanwhile log an
		/// over-counter line.
		/// </summary>
		public async Task<int> SelectNextQueryAsync(string query, Func<OleDbDataReader, Task> callback)
		{
			_logger.Info(query);

			int counter = 0;
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						await callback.Invoke(reader);
						++counter;
					}
				}
			}
			finally
			{
				Decrement();
			}
			return counter;
		}

		/// <summary>
		/// Reading stops at the first row whose callback returns true, and the method then returns
		/// true. It returns false if no row matched or there were no rows.
		/// </summary>
		public async Task<bool> SelectExitQueryAsync(string query, Func<OleDbDataReader,Task<bool>> callback)
		{
			_logger.Info(query);

			bool exit = false;
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						if(await callback.Invoke(reader))
						{
							exit= true;
							break;
						}
					}
				}
			}
			finally
			{
				Decrement();
			}
			return exit;
		}

		/// <summary>
		/// Only the first row is examined. Success stays false when there are no rows or the value
		/// is NULL, and GetString expects a text column at that ordinal.
		/// </summary>
		public MVResponse<string> FirstOrString(string query, int ordinal)
		{
			_logger.Info(query + " => [" + ordinal.ToString() + "]");

			MVResponse<string> response = new MVResponse<string>();
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						if (reader.Read() && reader.IsDBNull(ordinal) == false)
						{
							response.data = reader.GetString(ordinal);
							response.success = true;
						}
					}
				}
			}
			finally
			{
				Decrement();
			}

			return response;
		}


		/// <summary>
		/// The ordinal is looked up only after a row has been read, and an unknown column name
		/// makes GetOrdinal throw.
		/// </summary>
		public MVResponse<string> FirstOrString(string query, string columnName)
		{
			_logger.Info(query + " => [" + columnName + "]");

			MVResponse<string> response = new MVResponse<string>();
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							int ordinal = reader.GetOrdinal(columnName);
							if (reader.IsDBNull(ordinal) == false)
							{
								response.data = reader.GetString(ordinal);
								response.success = true;
							}
						}
					}
				}
			}
			finally
			{
				Decrement();
			}
			return response;
		}
		/// <summary>
		/// GetInt32 expects the column to hold a 32-bit integer. A missing row or a NULL leaves
		/// success false.
		/// </summary>
		public MVResponse<int> FirstOrInteger(string query, int ordinal)
		{
			_logger.Info(query + " => [" + ordinal.ToString() + "]");

			MVResponse<int> response = new MVResponse<int>();

			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						if (reader.Read() && reader.IsDBNull(ordinal) == false)
						{
							response.data = reader.GetInt32(ordinal);
							response.success = true;
						}
					}
				}
			}
			finally
			{
				Decrement();
			}
			return response;
		}
		/// <summary>
		/// Returns the provider's boxed value as is, for column types the typed helpers do not
		/// cover.
		/// </summary>
		public MVResponse<object> FirstOrObject(string query, int ordinal)
		{

			_logger.Info(query + " => [" + ordinal.ToString() + "]");

			MVResponse<object> response = new MVResponse<object>();

			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						if (reader.Read() && reader.IsDBNull(ordinal) == false)
						{
							response.data = reader.GetValue(ordinal);
							response.success = true;
						}
					}
				}
			}
			finally
			{
				Decrement();
			}
			return response;
		}

		/// <summary>
		/// OLE DB binds parameters by position, so the list order must match the order of the ?
		/// placeholders in the query. The method returns the provider's affected-row count.
		/// </summary>
		public int ExecuteNonQuery(string query, List<OleDbParameter> values = null)
		{
			_logger.Info(query + " => " + values.ConvertToString());
			int rowCount = -1;

			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					if (values != null) { cmd.Parameters.AddRange(values.ToArray()); }
					rowCount = cmd.ExecuteNonQuery();
				}
			}
			finally
			{
				Decrement();
			}

			return rowCount;
		}

		/// <summary>
		/// The same command is handed to the callback repeatedly until the callback returns true.
		/// The result counts the calls that returned false, e.g. false, false, true gives 2, and a
		/// callback that never returns true loops forever.
		/// </summary>
		public int ExecuteNextQuery(string query, Func<OleDbCommand, bool> callback)
		{
			_logger.Info(query);

			int counter = 0;
			Increment(query);
			try
			{
				using (OleDbCommand cmd = new OleDbCommand(query, DbConnection))
				{
					while (callback.Invoke(cmd) == false)
					{
						++counter;
					}
				}

			}
			finally
			{
				Decrement();
			}
			return counter;
		}

		/// <summary>
		/// GetSchema("Columns") is restricted by table name in the third slot, and names are
		/// compared ignoring case. A missing table yields no rows and therefore false.
		/// </summary>
		private bool columnExists(string tableName, string columnName)
		{
			bool exists = false;

			// Called from inside AddColumn, this raises the counter to 2, so each check logs an
			// over-counter line with an empty query.
			Increment("");
			try
			{
				DataTable schema = DbConnection.GetSchema("Columns", new string[] { null, null, tableName });
				foreach (DataRow col in schema.Rows)
				{
					if (col["COLUMN_NAME"].ToString().Equals(columnName, StringComparison.OrdinalIgnoreCase))
					{
						exists = true;
						break;
					}
				}
				return exists;
			}
			finally
			{
				Decrement();
			}
		}

		/// <summary>
		/// Each column is checked and added independently, so on a database that already has every
		/// column only the p_port statement runs. An exception stops the remaining steps.
		/// </summary>
		public void AddColumn()
		{
			Increment("");
			try
			{
				if (columnExists("UserInformation", "isFixPacking") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE UserInformation ADD isFixPacking varchar(2);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("UserInformation", "isFixDelivery") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE UserInformation ADD isFixDelivery varchar(2);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}

				if (columnExists("UserInformation", "cookingTime3") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE UserInformation ADD cookingTime3 varchar(10);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("UserInformation", "cookingTime2") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE UserInformation ADD cookingTime2 varchar(10);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				// Unlike the others, p_port is also altered to varchar(200) when it already
				// exists, so its type is reset on every call.
				if (columnExists("InitProgramSet", "p_port") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_port varchar(200);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				else
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ALTER COLUMN p_port varchar(200);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				// This column gets no seeded default, so existing rows keep NULL.
				if (columnExists("rb_myhome_week_price", "od_paydate") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE rb_myhome_week_price ADD od_paydate datetime;", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("order_main_info", "od_addr3") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE order_main_info ADD od_addr3 varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("order_main_info", "od_frequent_cash_amount") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE order_main_info ADD od_frequent_cash_amount varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}

				// Defaults are seeded only right after the column is added, filling NULL or empty
				// values. The title size gets '3'; address, phone, request and menu sizes get '2';
				// the option size gets '1'.
				if (columnExists("InitProgramSet", "p_title_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_title_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_title_font_size = '3' WHERE p_title_font_size IS NULL OR p_title_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("InitProgramSet", "p_address_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_address_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_address_font_size = '2' WHERE p_address_font_size IS NULL OR p_address_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("InitProgramSet", "p_tell_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_tell_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_tell_font_size = '2' WHERE p_tell_font_size IS NULL OR p_tell_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("InitProgramSet", "p_request_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_request_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_request_font_size = '2' WHERE p_request_font_size IS NULL OR p_request_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("InitProgramSet", "p_menu_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_menu_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_menu_font_size = '2' WHERE p_menu_font_size IS NULL OR p_menu_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (columnExists("InitProgramSet", "p_option_font_size") == false)
				{
					using (OleDbCommand cmd = new OleDbCommand("ALTER TABLE InitProgramSet ADD p_option_font_size varchar(255);", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
					using (OleDbCommand cmd = new OleDbCommand("UPDATE InitProgramSet SET p_option_font_size = '1' WHERE p_option_font_size IS NULL OR p_option_font_size = '';", DbConnection))
					{
						cmd.ExecuteNonQuery();
					}
				}

			}
			finally
			{
				// Balances the single Increment at the top even when an ALTER or UPDATE throws.
				Decrement();
			}
		}
	}
}
