/*
 * Static helpers for DevExpress XtraReport objects. They identify a report by its type name and
 * find its first detail band. They capture, clear and restore its binding, bands and parameters
 * through an FOReportState whose ContentType flags choose which parts are included. They also
 * apply a user's primary saved layout.
 */
namespace FO.Print {
	#region Using Directives

	using System.Collections.Generic;
	using System.Linq;

	using DevExpress.XtraReports.Parameters;
	using DevExpress.XtraReports.UI;
	#endregion
	public static class IFOReportHelper {
		#region IFOReport

		/// <summary>
		/// Uses the full name of the report's class, so every instance of one report class shares
		/// an identification.
		/// </summary>
		public static string GetIdentification(XtraReport rep) {
			return rep.GetType().FullName;
		}
		/// <summary>
		/// Returns the first DetailBand in band order, or null when the report has none.
		/// </summary>
		public static DetailBand GetDefaultDetailBand(XtraReport rep) {
			foreach(Band band in rep.Bands) {
				if( band is DetailBand )
					return band as DetailBand;
			}
			return null;
		}
		/// <summary>
		/// Each flag is tested separately, so a combined ContentType captures several parts. Bands
		/// and parameters are added as references to the report's own objects.
		/// </summary>
		public static FOReportState GetState(XtraReport rep, FOReportStateContentType contentType = FOReportStateContentType.All) {
			FOReportState state = new FOReportState { ContentType = contentType };
			if( (contentType & FOReportStateContentType.DataSource) == FOReportStateContentType.DataSource ) {
				state.DataSource = rep.DataSource;
				state.DataMember = rep.DataMember;
			}
			if( (contentType & FOReportStateContentType.Bands) == FOReportStateContentType.Bands ) {
				foreach(Band b in rep.Bands)
					state.Bands.Add(b);
			}
			if( (contentType & FOReportStateContentType.Parameters) == FOReportStateContentType.Parameters ) {
				foreach( Parameter p in rep.Parameters )
					state.Parameters.Add(p);
			}
			return state;
		}
		/// <summary>
		/// Clearing right after capture lets the report run unbound until RestoreState puts the
		/// data source back; an uncaptured data source is left bound.
		/// </summary>
		public static FOReportState GetAndResetState(XtraReport rep, FOReportStateContentType contentType = FOReportStateContentType.All) {
			FOReportState state = GetState(rep, contentType);
			if( (contentType & FOReportStateContentType.DataSource) == FOReportStateContentType.DataSource )
				ResetState(rep);
			return state;
		}
		public static void ResetState(XtraReport rep) {
			rep.DataSource = null;
			rep.DataMember = string.Empty;
		}
		/// <summary>
		/// Parameters are matched by name, and only their Value is copied back. A saved parameter
		/// whose name lookup returns null is skipped. Bands are never restored, even when they were
		/// captured.
		/// </summary>
		public static void RestoreState(XtraReport rep, FOReportState state) {
			if( (state.ContentType & FOReportStateContentType.DataSource) == FOReportStateContentType.DataSource ) {
				rep.DataMember = state.DataMember;
				rep.DataSource = state.DataSource;
			}
			if( (state.ContentType & FOReportStateContentType.Parameters) == FOReportStateContentType.Parameters ) {
				foreach( Parameter p in state.Parameters ) {
					Parameter param = rep.Parameters[p.Name];
					if( param == null ) continue;
					param.Value = p.Value;
				}
			}
		}
		/// <summary>
		/// Compares by Name only, so a different band object with the same name counts as
		/// contained.
		/// </summary>
		public static bool ContainsBand(XtraReport rep, Band band) {
			foreach(Band repBand in rep.Bands) {
				if( repBand.Name == band.Name ) return true;
			}
			return false;
		}
		/// <summary>
		/// If LoadReportList returns null or no report is marked primary, the current layout is
		/// left as it is.
		/// </summary>
		public static void SetDefaultLayout(IFOReport rep) {
			DataManagerUserReport dm = new DataManagerUserReport();
			IList<UserReport> repList = dm.LoadReportList(rep.Identification);
			if( repList != null ) {
				UserReport r = repList.Where(l=>l.IsPrimary).FirstOrDefault();
				if( r != null ) {
					r.RestoreReportLayout(rep);
				}
			}
		}
		#endregion
	}
}
