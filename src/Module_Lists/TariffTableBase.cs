/*
 * A DataTable with Code and Name columns whose rows are built as TRow through its DataRowBuilder
 * constructor, so table methods return typed rows. GetTariff scans the rows linearly for a
 * matching code.
 */
namespace FO.Module_Lists {
    #region Using Directives

    using System;
    using System.Data;
    using System.Linq;

    using FO.Data;
    #endregion
    /// <summary>
    /// A table of tariffs keyed by Code, whose rows are TRow.
    /// </summary>
    public class TariffTableBase<TRow> : DataTable where TRow : DataRow {
        public readonly DataColumn colCode = new DataColumn("Code", typeof(string));
        public readonly DataColumn colName = new DataColumn("Name", typeof(string));

        public TariffTableBase() {
            Columns.AddRange(new[] {
                colCode, colName
            });
        }

        /// <summary>
        /// The undeleted tariff with that code, or null.
        /// </summary>
        public TRow GetTariff(string id) {
            // Deleted rows are filtered out first, because reading their current values would
            // throw; a DBNull code never equals a string id.
            return (TRow)this.UndeletedRows().FirstOrDefault(r => Equals(r[colCode], id));
        }

        protected override Type GetRowType() {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            // TRow needs a constructor taking DataRowBuilder; otherwise Activator throws when each
            // row is created.
            return (TRow)Activator.CreateInstance(typeof(TRow), builder);
        }
    }

    public class TariffRow : TypedDataRow<TariffTable> {
        public TariffRow(DataRowBuilder builder) : base(builder) {
        }
    }
}
