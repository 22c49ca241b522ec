namespace FO.Data {
	using System;
	using System.Data;

	public class EntityDataColumn : DataColumn {
		public EntityDataColumn(string columnName, Type dataType) : base(columnName, dataType) {
		}

		/// <summary>
		/// A computed column is held in memory only and never written to the database.
		/// </summary>
		public bool IsComputed { get; set; }
	}
}
