/*
 * Checks module types that need no database: typed tables and their computed columns, lookup
 * lists, and typed tariff rows. Each test builds its objects in memory and asserts both the found
 * case and the null or default case.
 */
namespace FO.Tests {
	using System;
	using System.Data;
	using System.Linq;

	using FO.Module_Accounts;
	using FO.Module_Accounts.Reports;
	using FO.Module_Calendar;
	using FO.Module_Lists;
	using FO.Module_MainBooks;
	using FO.Module_Serv;
	using FO.Module_Stores;
	using Xunit;

	public class ModuleTests {
		[Fact]
		public void PeopleDatasetHoldsItsTableUnderItsName() {
			ReportDatasetPeople ds = new ReportDatasetPeople();
			// Assert.Same requires the property and the lookup by name to give the very same table
			// instance.
			Assert.Same(ds.TablePeople, ds.Tables[ds.TablePeople.TableName]);
		}

		[Fact]
		public void AggregatesReportComputesDiffsDaysSortAndSelection() {
			TableAggregatesReport t = new TableAggregatesReport();
			DataRow expired = t.NewRow();
			expired[t.colAirplaneAggregateKindID] = 2;
			expired[t.colRestrictionName] = "Overhaul";
			expired[t.colRestrictionHours] = 500;
			expired[t.colTotalHours] = 480;
			expired[t.colTachRestriction] = 10.5m;
			expired[t.colTachTotal] = 3m;
			expired[t.colRestrictionDate] = DateTime.Today.AddDays(-3);
			expired[t.colIsExpired] = true;
			t.Rows.Add(expired);
			DataRow open = t.NewRow();
			open[t.colAirplaneAggregateKindID] = 1;
			open[t.colRestrictionName] = "Annual";
			open[t.colRestrictionHours] = 100;
			open[t.colIsExpired] = false;
			t.Rows.Add(open);

			// ComputeDaysDiff fills the difference and selection columns before SetDefaultSort
			// orders the view.
			t.ComputeDaysDiff();
			t.SetDefaultSort();

			// Worked numbers: hours 500 - 480 = 20 and tach 10.5 - 3 = 7.5, and a date three days
			// back gives -3; the open row has no totals or date, so its differences stay DBNull.
			Assert.Equal(20, expired[t.colHoursDiff]);
			Assert.Equal(7.5m, expired[t.colTachDiff]);
			Assert.Equal(-3, expired[t.colDaysDiff]);
			// Only the row flagged IsExpired comes out selected.
			Assert.Equal(true, expired[t.colIsSelected]);
			Assert.Equal(DBNull.Value, open[t.colHoursDiff]);
			Assert.Equal(DBNull.Value, open[t.colDaysDiff]);
			Assert.Equal(false, open[t.colIsSelected]);
			// The expired row was added first, so Annual heading the view shows the default sort
			// reordered the rows.
			Assert.Equal("Annual", t.DefaultView[0][t.colRestrictionName.ColumnName]);
		}

		[Fact]
		public void CalendarEventTypeIsFoundByLabel() {
			// Label 2 maps to AirplaneReservation, while label 1 has no entry and gives null
			// rather than a default.
			Assert.Equal(CalendarEventType.AirplaneReservation, CalendarEventTypeInfo.GetTypeInfoByLabelId(2).EventType);
			Assert.Null(CalendarEventTypeInfo.GetTypeInfoByLabelId(1));
		}

		[Fact]
		public void PublicityLevelsAreListedAndFound() {
			// Levels are listed as 0, 1 and 2; Find returns null for 3, past the listed ones.
			Assert.Equal(new[] { 0, 1, 2 }, PublicityLevel.List.Select(l => l.Level));
			Assert.Equal("Involved accounts", PublicityLevel.Find(1).Description);
			Assert.Null(PublicityLevel.Find(3));
		}

		[Fact]
		public void InitialStateTypeTableAndAggregateType() {
			AirplaneInitialStateTypeDataTable t = new AirplaneInitialStateTypeDataTable();
			Assert.Equal("tblAirplaneInitialStateType", t.TableName);
			Assert.Equal(4, t.Columns.Count);
			// Both ids are read from the class constants, so the test holds whatever values those
			// constants have.
			Assert.Equal(AggregateTypes.Propeller, AirplaneInitialStateTypeDataTable.GetAcroAggregateType(AirplaneInitialStateTypeDataTable.PROPELLER_OVERHAUL_INITSTATE_ID));
			Assert.Equal(AggregateTypes.Engine, AirplaneInitialStateTypeDataTable.GetAcroAggregateType(AirplaneInitialStateTypeDataTable.ENGINE_TOTAL_INITSTATE_ID));
		}

		[Fact]
		public void ValidPeriodIsCopiedToRowsNamingATariff() {
			TariffTable tariffs = new ParaPriceListTable();
			// Rows.Add fills columns by position, so this array must follow the price list's
			// column order.
			tariffs.Rows.Add("T1", "Tandem", 21.0, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), true);
			DataTable flights = new DataTable();
			flights.Columns.Add("TariffID", typeof(string));
			flights.Columns.Add("ValidFrom", typeof(DateTime));
			flights.Columns.Add("ValidTo", typeof(DateTime));
			DataRow named = flights.Rows.Add("T1");
			DataRow unknown = flights.Rows.Add("T2");
			DataRow none = flights.Rows.Add(DBNull.Value);

			// The row naming T1 gets the tariff's dates; T2, absent from the tariffs, and a DBNull
			// id both leave the dates DBNull instead of throwing.
			tariffs.SetValidPeriodToTariffTable(flights, "TariffID");

			Assert.Equal("tblParaPriceList", tariffs.TableName);
			Assert.Equal(new DateTime(2026, 12, 31), named["ValidTo"]);
			Assert.Equal(DBNull.Value, unknown["ValidFrom"]);
			Assert.Equal(DBNull.Value, none["ValidFrom"]);
		}

		[Fact]
		public void TakeoffMethodIsFoundByKey() {
			Assert.Equal("Winch", TakeoffMethodInfo.FindTakeoffMethod("N").Name);
			// A null key gives the shared Unknown instance, not null, so callers can read Name
			// without a check.
			Assert.Same(TakeoffMethodInfo.Unknown, TakeoffMethodInfo.FindTakeoffMethod(null));
		}

		[Fact]
		public void ApprovalLevelNamesAndStoredNumbers() {
			Assert.Equal("Refused", ServCalendarApprovalLevelInfo.GetName(ServCalendarApprovalLevel.Refused));
			// LevelIDint is the stored number: 2 reads back as Approved, while 99, outside the
			// enum, falls back to Requested.
			ServCalendarApprovalLevelInfo info = new ServCalendarApprovalLevelInfo { LevelIDint = 2 };
			Assert.Equal(ServCalendarApprovalLevel.Approved, info.LevelID);
			info.LevelIDint = 99;
			Assert.Equal(ServCalendarApprovalLevel.Requested, info.LevelID);
		}

		[Fact]
		public void StockTariffRowIsTyped() {
			StockTariffTable t = new StockTariffTable();
			// The cast succeeds only because the table builds StockTariffRow rows.
			StockTariffRow row = (StockTariffRow)t.NewRow();
			row.Code = "AVGAS";
			row.Name = "Avgas 100LL";
			t.Rows.Add(row);
			// colVAT and colIsPrimary have no default value, so the typed getters turn an unset
			// field into 0 and false instead of throwing on DBNull.
			Assert.Equal(0.0, row.VAT);
			Assert.False(row.IsPrimary);
			row.VAT = 21;
			// GetTariff finds the row by code and sees the VAT set after the row was added; an
			// unknown code gives null.
			Assert.Equal(21.0, t.GetTariff("AVGAS").VAT);
			Assert.Null(t.GetTariff("JET"));
		}
	}
}
