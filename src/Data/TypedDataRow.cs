/*
 * Base for typed rows: it exposes the owning table as its concrete type and reads fields through
 * DataUtility.ConvertField by column name.
 */
namespace FO.Data {
	using System.Data;

	public class TypedDataRow<TTable> : DataRow where TTable : DataTable {
		public TypedDataRow(DataRowBuilder builder) : base(builder) {
		}

		public TTable TypedTable {
			get { return (TTable)Table; }
		}

		public T GetValue<T>(DataColumn column) {
			return DataUtility.ConvertField<T>(this, column.ColumnName);
		}
	}
}
