/*
 * Reads the stored layouts for one report identification from tblUserReport, returning each
 * layout's text with its primary flag. The rows come in no set order, and the list is empty when
 * none match.
 */
namespace FO.Print {
	#region Using Directives

	using System.Collections.Generic;

	using FO.Data;
	using Microsoft.Data.Sqlite;
	#endregion
	public class DataManagerUserReport : DataManager {
		/// <summary>
		/// The layouts stored for the report with that identification.
		/// </summary>
		public IList<UserReport> LoadReportList(string identification) {
			List<UserReport> list = new List<UserReport>();
			// The reader is drained inside the callback, so the list is complete before
			// RunInDataContextTransaction returns.
			RunInDataContextTransaction(ctx => {
				SqliteCommand cmd = ctx.CreateCommand("SELECT IsPrimary, Layout FROM tblUserReport WHERE Identification = @identification");
				// The identification is bound as a parameter, not pasted into the SQL text.
				cmd.Parameters.AddWithValue("@identification", identification);
				using(SqliteDataReader reader = cmd.ExecuteReader())
					while(reader.Read())
						list.Add(new UserReport { IsPrimary = reader.GetBoolean(0), Layout = reader.GetString(1) });
			});
			return list;
		}
	}
}
