namespace FO.Data {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;

	public static class DataUtility {
		/// <summary>
		/// A null field gives default(T); any other value is converted to T.
		/// </summary>
		public static T ConvertField<T>(DataRow row, string field) {
			object value = row[field];
			return value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, typeof(T));
		}

		public static IEnumerable<DataRow> UndeletedRows(this DataTable table) {
			return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
		}
	}
}
