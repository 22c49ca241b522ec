namespace FO.Data {
	using System;
	using System.Data;
	using System.IO;
	using System.Linq;

	using Microsoft.Data.Sqlite;

	public class DataManager {
		/// <summary>
		/// The database: a SQLite file that stands in for the database server.
		/// </summary>
		public static string ConnectionString { get; set; } = "Data Source=FO.db";

		/// <summary>
		/// Creates the tables of Data/Schema.sql that the database does not have yet.
		/// </summary>
		public static void CreateSchema() {
			using(Stream stream = typeof(DataManager).Assembly.GetManifestResourceStream("FO.Data.Schema.sql"))
			using(StreamReader reader = new StreamReader(stream)) {
				string sql = reader.ReadToEnd();
				new DataManager().RunInDataContextTransaction(ctx => ctx.CreateCommand(sql).ExecuteNonQuery());
			}
		}

		protected void RunLoadEntityTablesSimple(DataTable table, DataColumn idColumn, int id, Action<DataContext> loadChildren) {
			RunLoadEntityTablesSimple(table, idColumn, new[] { id }, loadChildren);
		}

		protected void RunLoadEntityTablesSimple(DataTable table, DataColumn idColumn, int[] ids, Action<DataContext> loadChildren) {
			RunInDataContextTransaction(ctx => {
				ctx.LoadEntityTable(table, idColumn, ids);
				loadChildren(ctx);
			});
		}

		/// <summary>
		/// Commits when the action returns; disposing the transaction uncommitted rolls it back
		/// when the action throws.
		/// </summary>
		protected void RunInDataContextTransaction(Action<DataContext> action) {
			using(SqliteConnection conn = new SqliteConnection(ConnectionString)) {
				conn.Open();
				using(SqliteTransaction trans = conn.BeginTransaction()) {
					action(new DataContext(conn, trans));
					trans.Commit();
				}
			}
		}

		/// <summary>
		/// Inserts added rows and writes the id the database gives back into idColumn, so child
		/// rows follow through the dataset's relations; updates modified rows and deletes deleted
		/// ones by id. Computed and expression columns are never written. With keepChanges the
		/// table does not accept its changes.
		/// </summary>
		public static void UpdateEntityTable(DataTable table, DataColumn idColumn, SqliteConnection conn, SqliteTransaction trans, bool keepChanges) {
			DataColumn[] cols = table.Columns.Cast<DataColumn>()
				.Where(c => c != idColumn && c.Expression == string.Empty && !(c is EntityDataColumn && ((EntityDataColumn)c).IsComputed)).ToArray();
			DataContext ctx = new DataContext(conn, trans);
			foreach(DataRow row in table.Rows) {
				string sql;
				if(row.RowState == DataRowState.Added)
					sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2}); SELECT last_insert_rowid()", table.TableName,
						string.Join(",", cols.Select(c => c.ColumnName)), string.Join(",", cols.Select(c => "@" + c.ColumnName)));
				else if(row.RowState == DataRowState.Modified)
					sql = string.Format("UPDATE {0} SET {1} WHERE {2} = @id", table.TableName,
						string.Join(",", cols.Select(c => c.ColumnName + " = @" + c.ColumnName)), idColumn.ColumnName);
				else if(row.RowState == DataRowState.Deleted)
					sql = string.Format("DELETE FROM {0} WHERE {1} = @id", table.TableName, idColumn.ColumnName);
				else
					continue;
				DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
				SqliteCommand cmd = ctx.CreateCommand(sql);
				cmd.Parameters.AddWithValue("@id", row[idColumn, version]);
				foreach(DataColumn c in cols)
					cmd.Parameters.AddWithValue("@" + c.ColumnName, row[c, version]);
				object id = cmd.ExecuteScalar();
				if(row.RowState == DataRowState.Added)
					row[idColumn] = id;
			}
			if(!keepChanges)
				table.AcceptChanges();
		}
	}
}
