/*
 * Gives typed access to one stock tariff row: each property reads its column through GetValue and
 * writes through the row indexer, keyed by the owning table's column objects.
 */
using System;
using System.Data;
using FO.Data;
using System.Data.Common;

namespace FO.Module_Stores
{
    public class StockTariffRow : TypedDataRow<StockTariffTable>
    {
        /// <summary>
        /// DataRow needs a builder that its table supplies, so rows are created through the table,
        /// not constructed directly.
        /// </summary>
        public StockTariffRow(DataRowBuilder bld) : base(bld) { }

        public String Code
        {
            get { return GetValue<String>(TypedTable.colCode); }
            set { this[TypedTable.colCode] = value; }
        }

        public String Name
        {
            get { return GetValue<String>(TypedTable.colName); }
            set { this[TypedTable.colName] = value; }
        }

        public Double VAT
        {
            get { return GetValue<Double>(TypedTable.colVAT); }
            set { this[TypedTable.colVAT] = value; }
        }

        public Boolean IsPrimary
        {
            get { return GetValue<Boolean>(TypedTable.colIsPrimary); }
            set { this[TypedTable.colIsPrimary] = value; }
        }
    }
}
