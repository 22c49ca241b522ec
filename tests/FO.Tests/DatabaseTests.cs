/*
 * Runs the data managers against a real SQLite file: each test instance gets a new temporary
 * database with the schema created, and xUnit disposes it afterwards. Tests save entities, read
 * them back into new DataSets and check tables by raw SQL through Execute and Count. They also
 * cover rollback on failure and the choice of a stored report layout. DataManager.ConnectionString
 * is static, so it is shared by everything that runs at the same time.
 */
namespace FO.Tests {
	using System;
	using System.IO;
	using System.Linq;

	using FO.Data;
	using FO.Module_Camo;
	using FO.Module_School;
	using FO.Print;
	using DevExpress.XtraReports.UI;
	using Microsoft.Data.Sqlite;
	using Xunit;

	public class DatabaseTests : IDisposable {
		/// <summary>
		/// A GUID file name keeps each test's database apart from the others.
		/// </summary>
		readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		public DatabaseTests() {
			DataManager.ConnectionString = "Data Source=" + path;
			DataManager.CreateSchema();
		}

		public void Dispose() {
			// Pooled connections keep the file open; clearing the pools first lets File.Delete
			// remove it.
			SqliteConnection.ClearAllPools();
			File.Delete(path);
		}

		static object Execute(string sql, params object[] values) {
			using(SqliteConnection conn = new SqliteConnection(DataManager.ConnectionString)) {
				conn.Open();
				SqliteCommand cmd = conn.CreateCommand();
				cmd.CommandText = sql;
				for(int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				return cmd.ExecuteScalar();
			}
		}

		static long Count(string table) {
			// SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
			return (long)Execute("SELECT COUNT(*) FROM " + table);
		}

		static EntityMaintenanceRequirement NewRequirement() {
			EntityMaintenanceRequirement ds = new EntityMaintenanceRequirement();
			// The requirement row gets a negative temporary id, and the children copy it from
			// req[0] so the foreign key constraint accepts them.
			var req = ds.TableRequirement.Rows.Add(null, "100 h inspection");
			ds.TableRequirementItems.Rows.Add(null, req[0], "Oil change");
			ds.TableRequirementItems.Rows.Add(null, req[0], "Spark plugs");
			ds.TableRequirementFutureItems.Rows.Add(null, req[0], new DateTime(2027, 5, 1));
			return ds;
		}

		[Fact]
		public void MaintenanceRequirementIsSavedLoadedUpdatedAndDeleted() {
			EntityMaintenanceRequirement ds = NewRequirement();
			DataManagerMaintenanceReq dm = new DataManagerMaintenanceReq();
			dm.SaveMaintenanceRequirement(ds);
			// Read after the save; a positive value shows the negative temporary id was replaced.
			int id = (int)ds.TableRequirement.EntityRow[ds.TableRequirement.colMaintenanceRequirementID];
			Assert.True(id > 0);

			EntityMaintenanceRequirement loaded = new EntityMaintenanceRequirement();
			dm.LoadMaintenanceRequirement(loaded, id);
			Assert.Equal("100 h inspection", loaded.TableRequirement.EntityRow[loaded.TableRequirement.colName]);
			// Names are sorted before comparing because the load order is not part of the check.
			Assert.Equal(new[] { "Oil change", "Spark plugs" }, loaded.TableRequirementItems.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[loaded.TableRequirementItems.colName]).OrderBy(n => n));
			Assert.Equal(new DateTime(2027, 5, 1), loaded.TableRequirementFutureItems.Rows[0][loaded.TableRequirementFutureItems.colDueDate]);

			// A second save of a loaded entity must update the existing row; reloading by the same
			// id must then show the new name.
			loaded.TableRequirement.EntityRow[loaded.TableRequirement.colName] = "50 h inspection";
			dm.SaveMaintenanceRequirement(loaded);
			EntityMaintenanceRequirement updated = new EntityMaintenanceRequirement();
			dm.LoadMaintenanceRequirement(updated, id);
			Assert.Equal("50 h inspection", updated.TableRequirement.EntityRow[updated.TableRequirement.colName]);

			dm.DeleteMaintenanceRequirement(updated);
			// The sum must be zero, so deleting the requirement also removes its items and future
			// items in the database.
			Assert.Equal(0, Count("tblMaintenanceRequirement") + Count("tblMaintenanceRequirementItem") + Count("tblMaintenanceRequirementFutureItem"));
		}

		[Fact]
		public void UnknownRequirementIdLoadsNothing() {
			new DataManagerMaintenanceReq().SaveMaintenanceRequirement(NewRequirement());
			EntityMaintenanceRequirement ds = new EntityMaintenanceRequirement();
			// The earlier save makes the tables non-empty, so zero rows here come from the id
			// filter rather than from an empty database.
			new DataManagerMaintenanceReq().LoadMaintenanceRequirement(ds, 999);
			Assert.Equal(0, ds.TableRequirement.Rows.Count + ds.TableRequirementItems.Rows.Count + ds.TableRequirementFutureItems.Rows.Count);
		}

		[Fact]
		public void FailedSaveRollsBackTheWholeRequirement() {
			// Dropping the future-item table makes the save fail partway; the counts then show the
			// requirement and item writes were rolled back too.
			Execute("DROP TABLE tblMaintenanceRequirementFutureItem");
			Assert.Throws<SqliteException>(() => new DataManagerMaintenanceReq().SaveMaintenanceRequirement(NewRequirement()));
			Assert.Equal(0, Count("tblMaintenanceRequirement") + Count("tblMaintenanceRequirementItem"));
		}

		[Fact]
		public void TrainingStaffIsSavedLoadedAndDeleted() {
			EntityTrainingStaff ds = new EntityTrainingStaff();
			// Each child copies staff[0], the negative temporary id, so all four relations accept
			// it.
			var staff = ds.TableStaff.Rows.Add(null, "J. Smith");
			ds.TableLicense.Rows.Add(null, staff[0], "FI(S)");
			ds.TableCourses.Rows.Add(null, staff[0], "Instructor refresher");
			ds.TableChecks.Rows.Add(null, staff[0], "Proficiency check");
			ds.TableAttachment.Rows.Add(null, staff[0], "licence.pdf");
			DataManagerTrainingStaff dm = new DataManagerTrainingStaff();
			dm.SaveStaff(ds);
			// staff[0] is read after SaveStaff, so it holds the id the save left in that row.
			int id = (int)staff[0];

			EntityTrainingStaff loaded = new EntityTrainingStaff();
			dm.LoadStaff(loaded, id);
			Assert.Equal("J. Smith", loaded.TableStaff.EntityRow[loaded.TableStaff.colName]);
			Assert.Equal("FI(S)", loaded.TableLicense.Rows[0][loaded.TableLicense.colName]);
			Assert.Equal(id, loaded.TableCourses.Rows[0][loaded.TableCourses.colTrainingStaffID]);
			Assert.Equal(id, loaded.TableChecks.Rows[0][loaded.TableChecks.colTrainingStaffID]);
			Assert.Equal("licence.pdf", loaded.TableAttachment.Rows[0][loaded.TableAttachment.colName]);

			dm.DeleteStaff(loaded);
			Assert.Equal(0, Count("tblTrainingStaff") + Count("tblTrainingStaffLicense") + Count("tblTrainingStaffCourse")
				+ Count("tblTrainingStaffCheck") + Count("tblTrainingStaffAttachment"));
		}

		/// <summary>
		/// Identification comes from IFOReportHelper.GetIdentification for this instance, and the
		/// same value keys the inserted layout rows.
		/// </summary>
		class Report : XtraReport, IFOReport {
			public string Identification {
				get { return IFOReportHelper.GetIdentification(this); }
			}
		}

		[Fact]
		public void DefaultLayoutIsThePrimaryStoredOne() {
			// The report starts with its own binding, band and Year value, to check which of them
			// survive loading the stored layout.
			Report rep = new Report { DataSource = "people", DataMember = "tblPeopleList" };
			rep.Bands.Add(new DetailBand { Name = "OldDetail" });
			rep.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "Year", Value = "2026" });
			// Two rows share the identification; only the one with IsPrimary 1 has a band named
			// Detail and the Club parameter.
			Execute("INSERT INTO tblUserReport (Identification, IsPrimary, Layout) VALUES (@p0, 0, @p1), (@p0, 1, @p2)", rep.Identification,
				"<Layout><Band Type='DetailBand' Name='Other'/></Layout>",
				"<Layout><Band Type='DetailBand' Name='Detail'/><Parameter Name='Year' Value='2000'/><Parameter Name='Club' Value='Glide'/></Layout>");
			IFOReportHelper.SetDefaultLayout(rep);
			// The single band comes from the primary layout, the binding is kept, Year keeps the
			// report's value over the stored one, and Club, present only in the layout, is added.
			Assert.Equal("Detail", rep.Bands.Single().Name);
			Assert.Equal("people", rep.DataSource);
			Assert.Equal("tblPeopleList", rep.DataMember);
			Assert.Equal("2026", rep.Parameters["Year"].Value);
			Assert.Equal("Glide", rep.Parameters["Club"].Value);
		}
	}
}
