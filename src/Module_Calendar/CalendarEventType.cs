/*
 * Calendar event kinds; CalendarEventTypeInfo maps label ids onto these values.
 */
namespace FO.Module_Calendar {
	public enum CalendarEventType {
		Generic,
		AirplaneReservation
	}
}
