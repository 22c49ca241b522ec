/*
 * Loads, saves and deletes a training staff member together with the licence, course, check and
 * attachment tables tied to the staff id. Save and delete share UpdateStaff inside
 * RunInDataContextTransaction. Delete only marks the staff row deleted before UpdateStaff writes
 * it.
 */
namespace FO.Module_School {
	using FO.Data;

	public class DataManagerTrainingStaff : DataManager {
		public void LoadStaff(EntityTrainingStaff ds, int id) {
			RunLoadEntityTablesSimple(ds.TableStaff, ds.TableStaff.colTrainingStaffID, id, ctx => {
				// Licences link to the staff member through colParentID, while courses and checks
				// use colTrainingStaffID.
				ctx.LoadEntityTable(ds.TableLicense, ds.TableLicense.colParentID, new[] { id });
				ctx.LoadEntityTable(ds.TableCourses, ds.TableCourses.colTrainingStaffID, new[] { id });
				ctx.LoadEntityTable(ds.TableChecks, ds.TableChecks.colTrainingStaffID, new[] { id });
				ds.TableAttachment.LoadFromDatabase(ctx, id);
			});
		}

		public void SaveStaff(EntityTrainingStaff ds) {
			RunInDataContextTransaction(ctx => {
				UpdateStaff(ds, ctx);
			});
		}

		public void DeleteStaff(EntityTrainingStaff ds) {
			RunInDataContextTransaction(ctx => {
				ds.TableStaff.EntityRow.Delete();
				UpdateStaff(ds, ctx);
			});
		}

		/// <summary>
		/// Public, so a caller that already holds a DataContext can write these tables inside its
		/// own transaction. Attachments are saved last, after the four entity tables.
		/// </summary>
		public void UpdateStaff(EntityTrainingStaff ds, DataContext ctx) {
			UpdateEntityTable(ds.TableStaff, ds.TableStaff.colTrainingStaffID, ctx.Conn, ctx.Trans, false);
			UpdateEntityTable(ds.TableLicense, ds.TableLicense.colID, ctx.Conn, ctx.Trans, false);
			UpdateEntityTable(ds.TableCourses, ds.TableCourses.colID, ctx.Conn, ctx.Trans, false);
			UpdateEntityTable(ds.TableChecks, ds.TableChecks.colID, ctx.Conn, ctx.Trans, false);
			ds.TableAttachment.SaveToDatabase(ctx);
		}
	}
}
