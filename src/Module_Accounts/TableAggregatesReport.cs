/*
 * Builds the report grid of aircraft limits. It extends the aggregate table with read-only
 * "remaining" columns, each computed as restriction minus accumulated total, plus name and
 * selection columns. Days remaining are not an expression and must be filled by calling
 * ComputeDaysDiff after rows are loaded. New rows start selected exactly when they are expired,
 * and SetDefaultSort orders the default view by kind and then restriction name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FO.Data;

namespace FO.Module_Accounts
{
    public class TableAggregatesReport : AirplaneAggregateTable
    {
        public const string ROW_TYPE_LIMIT = "L";
        public const string ROW_TYPE_DEFECT = "D";

        /// <summary>
        /// Read-only here means users cannot edit the value; the "Diff" columns other than days get
        /// their value from the expressions set in the constructor.
        /// </summary>
        public readonly EntityDataColumn colHoursDiff = new EntityDataColumn("HoursDiff", typeof(Int32)) { ReadOnly = true };
        public readonly EntityDataColumn colTOsDiff = new EntityDataColumn("TOsDiff", typeof(Int32)) { ReadOnly = true };
        /// <summary>
        /// Has no expression, so it stays empty until ComputeDaysDiff writes it.
        /// </summary>
        public readonly EntityDataColumn colDaysDiff = new EntityDataColumn("DaysDiff", typeof(Int32)) { ReadOnly = true };
        public readonly EntityDataColumn colCyclesDiff = new EntityDataColumn("CyclesDiff", typeof(Int32)) { ReadOnly = true };
        public readonly EntityDataColumn colHourInitStateName = new EntityDataColumn("HourInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colTOsInitStateName = new EntityDataColumn("TOsInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colCyclesInitStateName = new EntityDataColumn("CyclesInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colTachDiff = new EntityDataColumn("TachDiff", typeof(Decimal)) { ReadOnly = true };
        public readonly EntityDataColumn colHobbsDiff = new EntityDataColumn("HobbsDiff", typeof(Decimal)) { ReadOnly = true };
        public readonly EntityDataColumn colRinDiff = new EntityDataColumn("RinDiff", typeof(Decimal)) { ReadOnly = true };
        public readonly EntityDataColumn colPtcDiff = new EntityDataColumn("PtcDiff", typeof(Decimal)) { ReadOnly = true };
        public readonly EntityDataColumn colPeriodsDiff = new EntityDataColumn("PeriodsDiff", typeof(Decimal)) { ReadOnly = true };
        public readonly EntityDataColumn colTachInitStateName = new EntityDataColumn("TachInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colHobbsInitStateName = new EntityDataColumn("HobbsInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colRinInitStateName = new EntityDataColumn("RinInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colPtcInitStateName = new EntityDataColumn("PtcInitStateName", typeof(String)) { ReadOnly = true };
        public readonly EntityDataColumn colIsSelected = new EntityDataColumn("IsSelected", typeof(Boolean)) { IsComputed = true, DefaultValue = false };
        public readonly EntityDataColumn colRowType = new EntityDataColumn("RowType", typeof(String)) { IsComputed = true };

        public TableAggregatesReport()
        {
            // Each expression gives what is left before the limit, e.g. a restriction of 500 hours
            // with 420 flown gives 80; a negative result means the limit is exceeded, and a DBNull
            // operand makes the result null.
            colHoursDiff.Expression = String.Format("{0}-{1}", colRestrictionHours.ColumnName, colTotalHours.ColumnName);
            colTOsDiff.Expression = String.Format("{0}-{1}", colRestrictionTakeoffs.ColumnName, colTotalTakeoffs.ColumnName);
            colCyclesDiff.Expression = String.Format("{0}-{1}", colCyclesRestriction.ColumnName, colCyclesTotal.ColumnName);

            colTachDiff.Expression = String.Format("{0}-{1}", colTachRestriction.ColumnName, colTachTotal.ColumnName);
            colHobbsDiff.Expression = String.Format("{0}-{1}", colHobbsRestriction.ColumnName, colHobbsTotal.ColumnName);
            colRinDiff.Expression = String.Format("{0}-{1}", colRinRestriction.ColumnName, colRinTotal.ColumnName);
            colPtcDiff.Expression = String.Format("{0}-{1}", colPtcRestriction.ColumnName, colPtcTotal.ColumnName);
            colPeriodsDiff.Expression = String.Format("{0}-{1}", colPeriodsRestriction.ColumnName, colPeriodsTotal.ColumnName);

            // The columns named in the expressions must already be in this table when these are
            // added, otherwise adding an expression column that refers to them fails.
            this.Columns.AddRange(new DataColumn[] {
                colHoursDiff, colTOsDiff, colDaysDiff, colCyclesDiff, colHourInitStateName, colTOsInitStateName, colCyclesInitStateName, colIsSelected,
                colTachDiff, colHobbsDiff, colRinDiff, colPtcDiff, colPeriodsDiff, colTachInitStateName, colHobbsInitStateName, colRinInitStateName, colPtcInitStateName,
                colRowType
            });
        }

        public void ComputeDaysDiff()
        {
            // The column is unlocked only for this loop so the code can write to it, and it is
            // locked again afterwards.
            this.colDaysDiff.ReadOnly = false;
            foreach (AirplaneAggregateRow row in this.Rows)
                if (row.RestrictionDate != DateTime.MinValue)
                {
                    // The date is measured from today's midnight, so a limit ten days ahead gives
                    // 10 and one three days past gives -3.
                    TimeSpan span = row.RestrictionDate - DateTime.Today;
                    row[this.colDaysDiff] = span.TotalDays;
                }
            this.colDaysDiff.ReadOnly = true;
        }

        public string DefaultSortString
        {
            get
            {
                // Sorts ascending by aggregate kind and then by restriction name within each kind.
                return String.Format("{0} ASC, {1} ASC", colAirplaneAggregateKindID.ColumnName, colRestrictionName.ColumnName);
            }
        }

        public void SetDefaultSort()
        {
            // Only the default view is reordered; the order of Rows itself is unchanged.
            this.DefaultView.Sort = DefaultSortString;
        }

        /// <summary> Обновляем значение IsSelected при создании строки </summary>
        protected override void OnRowChanged(DataRowChangeEventArgs e)
        {
            base.OnRowChanged(e);
            // Автоматическое выделение просроченных ограничений
            if (e.Action == DataRowAction.Add)
            {
                // The value is copied only when a row is added, so later changes to the expiry
                // flag do not change the selection. This write raises a Change event rather than
                // Add, so it does not run again.
                e.Row[colIsSelected] = e.Row[colIsExpired];
            }
        }
    }
}
