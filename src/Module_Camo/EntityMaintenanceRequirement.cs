/*
 * Groups a maintenance requirement, its items and its future items into one DataSet, so the data
 * manager can load, save and delete them together. The requirement table owns the id, and both
 * child tables hold a MaintenanceRequirementID column. Because the relations add foreign key
 * constraints, a parent row must exist before a child naming its id is added. EntityRow treats the
 * first requirement row as the entity.
 */
namespace FO.Module_Camo {
	using System;
	using System.Data;

	/// <summary>
	/// A maintenance requirement with its items and future items. The relations carry a new
	/// requirement's id to its items and delete them with it.
	/// </summary>
	public class EntityMaintenanceRequirement : DataSet {
		public readonly RequirementTable TableRequirement = new RequirementTable();
		public readonly RequirementItemsTable TableRequirementItems = new RequirementItemsTable();
		public readonly RequirementFutureItemsTable TableRequirementFutureItems = new RequirementFutureItemsTable();

		public EntityMaintenanceRequirement() {
			// Tables go in before Relations.Add, since a relation can only link columns of tables
			// already in this DataSet.
			Tables.AddRange(new DataTable[] { TableRequirement, TableRequirementItems, TableRequirementFutureItems });
			Relations.Add(TableRequirement.colMaintenanceRequirementID, TableRequirementItems.colMaintenanceRequirementID);
			Relations.Add(TableRequirement.colMaintenanceRequirementID, TableRequirementFutureItems.colMaintenanceRequirementID);
		}

		public class RequirementTable : DataTable {
			// New rows get negative ids until the database gives theirs.
			public readonly DataColumn colMaintenanceRequirementID = new DataColumn("MaintenanceRequirementID", typeof(int)) { AutoIncrement = true, AutoIncrementSeed = -1, AutoIncrementStep = -1 };
			public readonly DataColumn colName = new DataColumn("Name", typeof(string));

			public RequirementTable() : base("tblMaintenanceRequirement") {
				Columns.AddRange(new[] { colMaintenanceRequirementID, colName });
			}

			/// <summary>
			/// Rows[0] throws IndexOutOfRangeException on an empty table, for example after loading
			/// an id that matched nothing; further rows are never reached through this property.
			/// </summary>
			public DataRow EntityRow {
				get { return Rows[0]; }
			}
		}

		public class RequirementItemsTable : DataTable {
			/// <summary>
			/// Item ids have no autoincrement, so a row added with null keeps a null id in memory.
			/// </summary>
			public readonly DataColumn colMaintenanceRequirementItemID = new DataColumn("MaintenanceRequirementItemID", typeof(int));
			public readonly DataColumn colMaintenanceRequirementID = new DataColumn("MaintenanceRequirementID", typeof(int));
			public readonly DataColumn colName = new DataColumn("Name", typeof(string));

			public RequirementItemsTable() : base("tblMaintenanceRequirementItem") {
				Columns.AddRange(new[] { colMaintenanceRequirementItemID, colMaintenanceRequirementID, colName });
			}
		}

		public class RequirementFutureItemsTable : DataTable {
			public readonly DataColumn colMaintenanceRequirementFutureItemID = new DataColumn("MaintenanceRequirementFutureItemID", typeof(int));
			public readonly DataColumn colMaintenanceRequirementID = new DataColumn("MaintenanceRequirementID", typeof(int));
			public readonly DataColumn colDueDate = new DataColumn("DueDate", typeof(DateTime));

			public RequirementFutureItemsTable() : base("tblMaintenanceRequirementFutureItem") {
				Columns.AddRange(new[] { colMaintenanceRequirementFutureItemID, colMaintenanceRequirementID, colDueDate });
			}
		}
	}
}
