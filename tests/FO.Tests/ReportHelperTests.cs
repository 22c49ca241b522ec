/*
 * Exercises the report state helpers on a plain XtraReport. It covers capture with reset, restore
 * over changed parameters, finding the detail band, band membership by name, and resetting only
 * part of the state.
 */
namespace FO.Tests {
	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.UI;
	using FO.Print;
	using Xunit;

	public class ReportHelperTests {
		[Fact]
		public void StateIsCapturedClearedAndRestored() {
			XtraReport rep = new XtraReport { DataSource = "data", DataMember = "tbl" };
			rep.Bands.Add(new Band { Name = "Header" });
			rep.Bands.Add(new DetailBand { Name = "Detail" });
			rep.Parameters.Add(new Parameter { Name = "Year", Value = 2026 });
			FOReportState state = IFOReportHelper.GetAndResetState(rep);
			Assert.Null(rep.DataSource);
			Assert.Equal(2, state.Bands.Count);

			rep.Parameters.Clear();
			rep.Parameters.Add(new Parameter { Name = "Year", Value = 1999 });
			rep.Parameters.Add(new Parameter { Name = "Club", Value = "Glide" });
			// Restoring puts the saved Year value back over the new one but keeps Club, which was
			// added after the capture.
			IFOReportHelper.RestoreState(rep, state);

			Assert.Equal("data", rep.DataSource);
			Assert.Equal("tbl", rep.DataMember);
			Assert.Equal(2026, rep.Parameters["Year"].Value);
			Assert.Equal("Glide", rep.Parameters["Club"].Value);
			Assert.Equal("Detail", IFOReportHelper.GetDefaultDetailBand(rep).Name);
			// ContainsBand is given a new Band object, so a true result shows bands are compared
			// by name, not by reference.
			Assert.True(IFOReportHelper.ContainsBand(rep, new Band { Name = "Header" }));
			Assert.False(IFOReportHelper.ContainsBand(rep, new Band { Name = "Footer" }));

			// Resetting only Parameters leaves the data binding untouched.
			IFOReportHelper.GetAndResetState(rep, FOReportStateContentType.Parameters);
			Assert.Equal("data", rep.DataSource);
			Assert.Equal("tbl", rep.DataMember);
		}
	}
}
