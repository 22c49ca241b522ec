namespace FO.Print {
	#region Using Directives

	using System.IO;
	using System.Text;

	using DevExpress.XtraReports.UI;
	#endregion
	/// <summary>
	/// A layout of a report stored in the database.
	/// </summary>
	public class UserReport {
		public bool IsPrimary { get; set; }
		public string Layout { get; set; }

		/// <summary>
		/// The report keeps its data source, data member and the values of parameters that the
		/// layout also has.
		/// </summary>
		public void RestoreReportLayout(IFOReport rep) {
			XtraReport report = (XtraReport)rep;
			FOReportState state = IFOReportHelper.GetAndResetState(report);
			using(MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(Layout)))
				report.LoadLayout(stream);
			IFOReportHelper.RestoreState(report, state);
		}
	}
}
