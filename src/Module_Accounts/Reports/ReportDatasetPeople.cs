/*
 * A DataSet that creates its single people table with itself, registers it, and exposes it through
 * a read-only property.
 */
using System.Data;

namespace FO.Module_Accounts.Reports {
	public class ReportDatasetPeople : DataSet {
		private ReportTablePeopleList _tablePeople = new ReportTablePeopleList();

		public ReportDatasetPeople() : base() {
			// Registering here puts the table in Tables as soon as the dataset exists.
			this.Tables.Add(_tablePeople);
		}
		
		public ReportTablePeopleList TablePeople {
			get {
				return this._tablePeople;
			}
		}
    }
}
