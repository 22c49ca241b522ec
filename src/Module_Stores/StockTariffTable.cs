/*
 * Adds a VAT column and a primary-flag column to the columns of TariffTableBase and names the
 * table tblStockTariff; its rows are typed as StockTariffRow.
 */
using System;
using System.Data;
using FO.Module_Lists;

namespace FO.Module_Stores
{
    public class StockTariffTable : TariffTableBase<StockTariffRow>
    {
        private const string TABLE_NAME = "tblStockTariff";
        public readonly DataColumn colVAT = new DataColumn("VAT", typeof(Double));
        public readonly DataColumn colIsPrimary = new DataColumn("IsPrimary", typeof(Boolean));

        public StockTariffTable()
        {
            TableName = TABLE_NAME;
            Columns.AddRange(new[] { colVAT, colIsPrimary });
        }
    }
}
