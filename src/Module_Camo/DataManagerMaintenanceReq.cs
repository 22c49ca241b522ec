/*
 * Loads, saves and deletes a maintenance requirement made of a header table and two child tables,
 * all keyed by the requirement id. Save and delete both run UpdateMaintenanceRequirement inside
 * RunInDataContextTransaction. Delete only marks the header row deleted, and that helper then
 * writes the change.
 */
namespace FO.Module_Camo {
	using FO.Data;

	public class DataManagerMaintenanceReq : DataManager {
		public void LoadMaintenanceRequirement(EntityMaintenanceRequirement ds, int id) {
			RunLoadEntityTablesSimple(ds.TableRequirement, ds.TableRequirement.colMaintenanceRequirementID, new[] { id }, ctx => {
				// If no header row was found for the id, the item and future-item tables are not
				// loaded, so the entity stays empty.
				if( ds.TableRequirement.Rows.Count == 0 ) return;
				ctx.LoadEntityTable(ds.TableRequirementItems, ds.TableRequirementItems.colMaintenanceRequirementID, new[] { id });
				ctx.LoadEntityTable(ds.TableRequirementFutureItems, ds.TableRequirementFutureItems.colMaintenanceRequirementID, new[] { id });
			});
		}

		public void SaveMaintenanceRequirement(EntityMaintenanceRequirement ds) {
			RunInDataContextTransaction(ctx => {
				UpdateMaintenanceRequirement(ds, ctx);
			});
		}

		public void DeleteMaintenanceRequirement(EntityMaintenanceRequirement ds) {
			RunInDataContextTransaction(ctx => {
				ds.TableRequirement.EntityRow.Delete();
				UpdateMaintenanceRequirement(ds, ctx);
			});
		}

		/// <summary>
		/// Writes the header table first, then items, then future items. Each table uses its own id
		/// column, and all three use ctx's connection and transaction.
		/// </summary>
		void UpdateMaintenanceRequirement(EntityMaintenanceRequirement ds, DataContext ctx) {
			UpdateEntityTable(ds.TableRequirement, ds.TableRequirement.colMaintenanceRequirementID, ctx.Conn, ctx.Trans, false);
			UpdateEntityTable(ds.TableRequirementItems, ds.TableRequirementItems.colMaintenanceRequirementItemID, ctx.Conn, ctx.Trans, false);
			UpdateEntityTable(ds.TableRequirementFutureItems, ds.TableRequirementFutureItems.colMaintenanceRequirementFutureItemID, ctx.Conn, ctx.Trans, false);
		}
	}
}
