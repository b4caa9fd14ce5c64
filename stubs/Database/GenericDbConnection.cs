// Stand-in for StatisticsUI.GenericDbConnection, the console's link to the scan-results
// database: the SQLite database of this folder's stand-in, queried into data sets.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace StatisticsUI
{
	public class GenericDbConnection
	{
		SqliteConnection connection;

		public void Connect()
		{
			string dir = Environment.GetEnvironmentVariable("LANDETRO_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
			connection = ADODB.ScanResultsDatabase.Open("Data Source=" + Path.Combine(dir, "scanresults.db"));
		}

		public DataSet GetDataSet(string sql)
		{
			DataSet result = new DataSet();
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, connection))
				adapter.Fill(result);
			return result;
		}

		/// <summary>
		/// The database is a file database, as the Access one is: the query in its Access form is
		/// run; the SQL Server form is for a server database.
		/// </summary>
		public DataSet GetDataSet(string accessQuery, string sqlServerQuery)
		{
			return GetDataSet(accessQuery);
		}

		public void Close()
		{
			connection.Close();
		}
	}
}
