/*
 * Defines the in-memory table of an airplane's component limits, with a date limit and an expired
 * flag. For each counter (hours, takeoffs, cycles, tach, hobbs, Rin, Ptc, periods), a restriction
 * column sits beside a total column. The table overrides the row factory, so every row it creates
 * is an AirplaneAggregateRow. That row's accessor reaches the table's own column fields through
 * TypedTable.
 */
using System;
using System.Data;
using FO.Data;

namespace FO.Module_Accounts
{
    /// <summary>
    /// Limits of an airplane's components: each counter has a limit and the total used so far.
    /// </summary>
    public class AirplaneAggregateTable : DataTable
    {
        private const string TABLE_NAME = "tblAirplaneAggregate";

        public readonly DataColumn colAirplaneAggregateKindID = new DataColumn("AirplaneAggregateKindID", typeof(Int32));
        public readonly DataColumn colRestrictionName = new DataColumn("RestrictionName", typeof(String));
        public readonly DataColumn colRestrictionDate = new DataColumn("RestrictionDate", typeof(DateTime));
        public readonly DataColumn colIsExpired = new DataColumn("IsExpired", typeof(Boolean));
        /// <summary>
        /// Hours, takeoffs and cycles are Int32, while tach, hobbs, Rin, Ptc and periods are
        /// Decimal, so only those later counters keep fractions.
        /// </summary>
        public readonly DataColumn colRestrictionHours = new DataColumn("RestrictionHours", typeof(Int32));
        public readonly DataColumn colTotalHours = new DataColumn("TotalHours", typeof(Int32));
        public readonly DataColumn colRestrictionTakeoffs = new DataColumn("RestrictionTakeoffs", typeof(Int32));
        public readonly DataColumn colTotalTakeoffs = new DataColumn("TotalTakeoffs", typeof(Int32));
        public readonly DataColumn colCyclesRestriction = new DataColumn("CyclesRestriction", typeof(Int32));
        public readonly DataColumn colCyclesTotal = new DataColumn("CyclesTotal", typeof(Int32));
        public readonly DataColumn colTachRestriction = new DataColumn("TachRestriction", typeof(Decimal));
        public readonly DataColumn colTachTotal = new DataColumn("TachTotal", typeof(Decimal));
        public readonly DataColumn colHobbsRestriction = new DataColumn("HobbsRestriction", typeof(Decimal));
        public readonly DataColumn colHobbsTotal = new DataColumn("HobbsTotal", typeof(Decimal));
        public readonly DataColumn colRinRestriction = new DataColumn("RinRestriction", typeof(Decimal));
        public readonly DataColumn colRinTotal = new DataColumn("RinTotal", typeof(Decimal));
        public readonly DataColumn colPtcRestriction = new DataColumn("PtcRestriction", typeof(Decimal));
        public readonly DataColumn colPtcTotal = new DataColumn("PtcTotal", typeof(Decimal));
        public readonly DataColumn colPeriodsRestriction = new DataColumn("PeriodsRestriction", typeof(Decimal));
        public readonly DataColumn colPeriodsTotal = new DataColumn("PeriodsTotal", typeof(Decimal));

        public AirplaneAggregateTable()
        {
            TableName = TABLE_NAME;
            // The AddRange order fixes the column ordinals, so Rows.Add with an object array must
            // give values in this order, starting with the kind id.
            Columns.AddRange(new[] {
                colAirplaneAggregateKindID, colRestrictionName, colRestrictionDate, colIsExpired,
                colRestrictionHours, colTotalHours, colRestrictionTakeoffs, colTotalTakeoffs, colCyclesRestriction, colCyclesTotal,
                colTachRestriction, colTachTotal, colHobbsRestriction, colHobbsTotal, colRinRestriction, colRinTotal,
                colPtcRestriction, colPtcTotal, colPeriodsRestriction, colPeriodsTotal
            });
        }

        /// <summary>
        /// GetRowType and NewRowFromBuilder must name the same class; then NewRow and Rows.Add
        /// build AirplaneAggregateRow instances and casting a row of this table to it succeeds.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(AirplaneAggregateRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new AirplaneAggregateRow(builder);
        }
    }

    /// <summary>
    /// TypedTable casts Table, so the accessors work only on rows whose table is an
    /// AirplaneAggregateTable, which the factory above guarantees for rows it builds.
    /// </summary>
    public class AirplaneAggregateRow : TypedDataRow<AirplaneAggregateTable>
    {
        public AirplaneAggregateRow(DataRowBuilder builder) : base(builder) { }

        /// <summary> DateTime.MinValue when the row has no date. </summary>
        public DateTime RestrictionDate
        {
            // The column object is taken from the owning table on each read, and conversion of the
            // stored value is left to DataUtility.ConvertField.
            get { return GetValue<DateTime>(TypedTable.colRestrictionDate); }
        }
    }
}
