/*
 * Defines the three-column tblPeopleList table for people reports; callers index rows by its
 * public column fields, in the order id, first name, last name.
 */
using System.Data;

namespace FO.Module_Accounts.Reports {
	public class ReportTablePeopleList : DataTable {
		public readonly DataColumn colPersonID = new DataColumn("PersonID", typeof(int));
		public readonly DataColumn colFirstName = new DataColumn("FirstName", typeof(string));
		public readonly DataColumn colLastName = new DataColumn("LastName", typeof(string));

		public ReportTablePeopleList() : base("tblPeopleList") {
			Columns.AddRange(new[] { colPersonID, colFirstName, colLastName });
		}
	}
}
