/*
 * Ties each calendar event type to a numeric label id through fixed static instances. Lookup by
 * label id scans List and returns null when no entry matches.
 */
namespace FO.Module_Calendar {
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	public class CalendarEventTypeInfo {
		public static CalendarEventTypeInfo GetTypeInfoByLabelId(int labelId) {
			return List.Where(e => e.LabelId == labelId).FirstOrDefault();
		}

		public CalendarEventType EventType { get; set; }
		public int LabelId { get; set; }

		private CalendarEventTypeInfo(CalendarEventType eventType) {
			EventType = eventType;
		}

		public static readonly CalendarEventTypeInfo Generic = new CalendarEventTypeInfo(CalendarEventType.Generic) {
			LabelId = 0,
		};
		public static readonly CalendarEventTypeInfo AirplaneReservation = new CalendarEventTypeInfo(CalendarEventType.AirplaneReservation) {
			LabelId = 2,
		};

		/// <summary>
		/// Static fields are initialised in text order, so Generic and AirplaneReservation already
		/// exist here; moving this array above them would fill it with nulls.
		/// </summary>
		public static readonly CalendarEventTypeInfo[] List = {
			Generic,
			AirplaneReservation
		};
	}
}
