/*
 * Records which parts of a report's state were captured and holds them: the data binding, the
 * bands and the parameters. ContentType is a flag set, so parts combine with bitwise OR and All
 * covers all three.
 */
namespace FO.Print {
	#region Using Directives

	using System;
	using System.Collections.Generic;

	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.UI;
	#endregion
	[Flags]
	public enum FOReportStateContentType {
		DataSource = 1,
		Bands = 2,
		Parameters = 4,
		All = DataSource | Bands | Parameters
	}

	/// <summary>
	/// What IFOReportHelper.GetState captured of a report.
	/// </summary>
	public class FOReportState {
		public FOReportStateContentType ContentType { get; set; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public List<Band> Bands { get; } = new List<Band>();
		public List<Parameter> Parameters { get; } = new List<Parameter>();
	}
}
