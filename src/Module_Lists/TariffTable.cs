/*
 * Defines the tariff data table, adding VAT, validity-period and fuel-charge columns to the shared
 * tariff base, plus a price-list variant that changes only the table name. It can also copy each
 * tariff's validity period into rows of another table that refer to tariffs by id.
 */
namespace FO.Module_Lists {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;

    using FO.Data;
    #endregion
    public class TariffTable : TariffTableBase<TariffRow> {
        private const string TABLE_NAME = "tblTariff";
        public readonly DataColumn colVAT = new DataColumn("VAT", typeof(double)) { DefaultValue = 0 };
        public readonly DataColumn colValidFrom = new DataColumn("ValidFrom", typeof(DateTime));
        public readonly DataColumn colValidTo = new DataColumn("ValidTo", typeof(DateTime));
        public readonly DataColumn colUseFuelCharge = new DataColumn("UseFuelCharge", typeof(bool)) { DefaultValue = true };

        public TariffTable() {
            TableName = TABLE_NAME;
            Columns.AddRange(new[] {
                colVAT, colValidFrom, colValidTo, colUseFuelCharge
            });
        }

        /// <summary>
        /// For each undeleted row, idField is read as a string and passed to GetTariff. A match
        /// copies ValidFrom and ValidTo into columns of those names, which the target table must
        /// have. Rows without a match keep their values.
        /// </summary>
        public void SetValidPeriodToTariffTable(DataTable tblTariffs, string idField) {
            foreach(DataRow row in tblTariffs.UndeletedRows()) {
                var id = DataUtility.ConvertField<string>(row, idField);
                var tariffRow = GetTariff(id);
                if(tariffRow != null) {
                    row[colValidFrom.ColumnName] = tariffRow[colValidFrom];
                    row[colValidTo.ColumnName] = tariffRow[colValidTo];
                }
            }
        }
    }
    /// <summary>
    /// Has the same columns as TariffTable but is stored under its own table name.
    /// </summary>
    public class ParaPriceListTable : TariffTable {
        private const string TABLE_NAME = "tblParaPriceList";
        public ParaPriceListTable() {
            TableName = TABLE_NAME;
        }
    }
}
