// Stand-in for the ADO library (ADODB) over the SQLite scan-results database: a connection and
// static, read-only record sets, with the members the project's code and the report engine use.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace ADODB
{
	public enum CursorTypeEnum
	{
		adOpenStatic = 3
	}

	public enum LockTypeEnum
	{
		adLockReadOnly = 1
	}

	public class Connection
	{
		internal SqliteConnection connection;

		public int ConnectionTimeout { get; set; }
		public int CommandTimeout { get; set; }

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			connection = ScanResultsDatabase.Open(ConnectionString);
		}

		public void Close()
		{
			connection.Close();
		}
	}

	public class ConnectionClass : Connection
	{
	}

	public class Field
	{
		readonly Recordset owner;
		readonly int index;

		internal Field(Recordset owner, int index)
		{
			this.owner = owner;
			this.index = index;
		}

		public string Name { get { return owner.names[index]; } }

		/// <summary>The value in the current row; DBNull where the column is null.</summary>
		public object Value
		{
			get { return owner.rows[owner.position][index]; }
			set { owner.rows[owner.position][index] = value; }
		}
	}

	public class Fields
	{
		readonly Recordset owner;

		internal Fields(Recordset owner)
		{
			this.owner = owner;
		}

		public int Count { get { return owner.names.Length; } }

		/// <summary>A field by its position or its name.</summary>
		public Field this[object index]
		{
			get
			{
				int position = index is string ? Array.FindIndex(owner.names, n => string.Equals(n, (string)index, StringComparison.OrdinalIgnoreCase)) : Convert.ToInt32(index);
				if (position < 0 || position >= owner.names.Length) throw new IndexOutOfRangeException("No field " + index + ".");
				return new Field(owner, position);
			}
		}
	}

	/// <summary>The rows of a query, read whole when it is opened (a static cursor).</summary>
	public class Recordset
	{
		internal string[] names = new string[0];
		internal List<object[]> rows = new List<object[]>();
		internal int position;

		public Fields Fields { get { return new Fields(this); } }

		public bool EOF { get { return position >= rows.Count; } }

		public void MoveFirst() { position = 0; }

		public void MoveNext() { position++; }

		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			using (SqliteCommand command = new SqliteCommand((string)Source, ((Connection)ActiveConnection).connection))
			using (IDataReader reader = command.ExecuteReader())
			{
				names = new string[reader.FieldCount];
				for (int i = 0; i < names.Length; i++) names[i] = reader.GetName(i);
				rows.Clear();
				while (reader.Read())
				{
					object[] row = new object[names.Length];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			position = 0;
		}

		public void Close()
		{
			rows.Clear();
		}
	}

	public class RecordsetClass : Recordset
	{
	}
}
