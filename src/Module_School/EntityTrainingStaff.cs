/*
 * Collects a training staff member and four kinds of child rows in one DataSet. Licences point at
 * the staff row through a column called ParentID, the other children through TrainingStaffID.
 * Courses and checks share the StaffChildTable shape and differ only by table name.
 * AttachmentTable adds its own load and save, which run on a DataContext the caller supplies.
 */
namespace FO.Module_School {
	using System.Data;

	using FO.Data;

	/// <summary>
	/// A training staff member with licences, courses, checks and attachments. The relations carry
	/// a new member's id to the child rows and delete them with the member.
	/// </summary>
	public class EntityTrainingStaff : DataSet {
		public readonly StaffTable TableStaff = new StaffTable();
		public readonly LicenseTable TableLicense = new LicenseTable();
		/// <summary>
		/// Courses and checks are two instances of one class, so code must tell them apart by field
		/// or TableName, not by type.
		/// </summary>
		public readonly StaffChildTable TableCourses = new StaffChildTable("tblTrainingStaffCourse");
		public readonly StaffChildTable TableChecks = new StaffChildTable("tblTrainingStaffCheck");
		public readonly AttachmentTable TableAttachment = new AttachmentTable();

		public EntityTrainingStaff() {
			Tables.AddRange(new DataTable[] { TableStaff, TableLicense, TableCourses, TableChecks, TableAttachment });
			// Licences link by colParentID, unlike the other children, so a change to that column
			// must keep this relation pointing at it.
			Relations.Add(TableStaff.colTrainingStaffID, TableLicense.colParentID);
			Relations.Add(TableStaff.colTrainingStaffID, TableCourses.colTrainingStaffID);
			Relations.Add(TableStaff.colTrainingStaffID, TableChecks.colTrainingStaffID);
			Relations.Add(TableStaff.colTrainingStaffID, TableAttachment.colTrainingStaffID);
		}

		public class StaffTable : DataTable {
			// New rows get negative ids until the database gives theirs.
			public readonly DataColumn colTrainingStaffID = new DataColumn("TrainingStaffID", typeof(int)) { AutoIncrement = true, AutoIncrementSeed = -1, AutoIncrementStep = -1 };
			public readonly DataColumn colName = new DataColumn("Name", typeof(string));

			public StaffTable() : base("tblTrainingStaff") {
				Columns.AddRange(new[] { colTrainingStaffID, colName });
			}

			/// <summary>
			/// Throws when no staff row is loaded, as Rows[0] does on an empty table.
			/// </summary>
			public DataRow EntityRow {
				get { return Rows[0]; }
			}
		}

		public class LicenseTable : DataTable {
			public readonly DataColumn colID = new DataColumn("ID", typeof(int));
			public readonly DataColumn colParentID = new DataColumn("ParentID", typeof(int));
			public readonly DataColumn colName = new DataColumn("Name", typeof(string));

			public LicenseTable() : base("tblTrainingStaffLicense") {
				Columns.AddRange(new[] { colID, colParentID, colName });
			}
		}

		/// <summary>
		/// The constructor takes the database table name, so one class serves courses, checks and,
		/// through AttachmentTable, attachments.
		/// </summary>
		public class StaffChildTable : DataTable {
			public readonly DataColumn colID = new DataColumn("ID", typeof(int));
			public readonly DataColumn colTrainingStaffID = new DataColumn("TrainingStaffID", typeof(int));
			public readonly DataColumn colName = new DataColumn("Name", typeof(string));

			public StaffChildTable(string tableName) : base(tableName) {
				Columns.AddRange(new[] { colID, colTrainingStaffID, colName });
			}
		}

		public class AttachmentTable : StaffChildTable {
			public AttachmentTable() : base("tblTrainingStaffAttachment") {
			}

			/// <summary>
			/// Selects by colTrainingStaffID with a single-element id array, on the connection that
			/// ctx holds.
			/// </summary>
			public void LoadFromDatabase(DataContext ctx, int id) {
				ctx.LoadEntityTable(this, colTrainingStaffID, new[] { id });
			}

			public void SaveToDatabase(DataContext ctx) {
				// Passes ctx.Conn and ctx.Trans, so it must run while the context has both open;
				// rows are matched by colID.
				DataManager.UpdateEntityTable(this, colID, ctx.Conn, ctx.Trans, false);
			}
		}
	}
}
