namespace FO.Data {
	using System.Data;
	using System.Linq;

	using Microsoft.Data.Sqlite;

	/// <summary>
	/// One open connection and its transaction, shared by everything a data manager loads or
	/// writes in one run.
	/// </summary>
	public class DataContext {
		public DataContext(SqliteConnection conn, SqliteTransaction trans) {
			Conn = conn;
			Trans = trans;
		}

		public SqliteConnection Conn { get; private set; }
		public SqliteTransaction Trans { get; private set; }

		public SqliteCommand CreateCommand(string sql) {
			SqliteCommand cmd = Conn.CreateCommand();
			cmd.Transaction = Trans;
			cmd.CommandText = sql;
			return cmd;
		}

		public void LoadEntityTable(DataTable table, DataColumn idColumn, int[] ids) {
			SqliteCommand cmd = CreateCommand(string.Format("SELECT * FROM {0} WHERE {1} IN ({2})",
				table.TableName, idColumn.ColumnName, string.Join(",", ids.Select((id, i) => "@id" + i))));
			for(int i = 0; i < ids.Length; i++)
				cmd.Parameters.AddWithValue("@id" + i, ids[i]);
			using(SqliteDataReader reader = cmd.ExecuteReader())
				table.Load(reader);
		}
	}
}
