/*
 * Pairs each service-calendar approval level with a display name from Resources through three
 * static instances gathered in List. GetName looks a level's name up in that list.
 */
namespace FO.Module_Serv {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public class ServCalendarApprovalLevelInfo {
		public ServCalendarApprovalLevel LevelID { get; set; }
		public int LevelIDint {
			get { return (int)LevelID; }
			// Enum.IsDefined checks the exact value, so any int without a named member is stored
			// as 1. Reading the property back then returns 1, not the value that was set.
			set { LevelID = (ServCalendarApprovalLevel)(Enum.IsDefined(typeof (ServCalendarApprovalLevel), value) ? value : 1); }
		}
		public string Name { get; set; }


		public static string GetName(ServCalendarApprovalLevel level) {
			// The level must have an entry in List. Otherwise FirstOrDefault yields null and
			// reading Name throws NullReferenceException.
			return List.Where(i => i.LevelID == level).FirstOrDefault().Name;
		}

		#region Static members

		public static readonly ServCalendarApprovalLevelInfo Requested = new ServCalendarApprovalLevelInfo {
			LevelID = ServCalendarApprovalLevel.Requested,
			Name = Resources.calendarApprovalLevel_requested
		};

		public static readonly ServCalendarApprovalLevelInfo Approved = new ServCalendarApprovalLevelInfo {
			LevelID = ServCalendarApprovalLevel.Approved,
			Name = Resources.calendarApprovalLevel_approved
		};

		public static readonly ServCalendarApprovalLevelInfo Refused = new ServCalendarApprovalLevelInfo {
			LevelID = ServCalendarApprovalLevel.Refused,
			Name = Resources.calendarApprovalLevel_refused
		};

		public static readonly ServCalendarApprovalLevelInfo[] List = {
			Requested,
			Approved,
			Refused
		};

		#endregion
	}
}
