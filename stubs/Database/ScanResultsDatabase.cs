// Stand-in for the scanner's scan-results database: an SQLite file, Data\scanresults.db beside
// the programs (or in the folder LANDETRO_DATA names; lnssinstsql hands out its connection
// string), made from Data\scanresults.sql, the
// schema of the tables the project's queries read, when it does not exist yet.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace ADODB
{
	public static class ScanResultsDatabase
	{
		/// <summary>Opens the database that the connection string names, making it from the schema if it is missing.</summary>
		public static SqliteConnection Open(string connectionString)
		{
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(connectionString);
			bool create = !File.Exists(builder.DataSource);
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			if (create)
			{
				string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ScanResultsDatabase).Assembly.Location), "Data", "scanresults.sql"));
				using (SqliteCommand command = new SqliteCommand(schema, connection))
					command.ExecuteNonQuery();
			}
			return connection;
		}
	}
}
