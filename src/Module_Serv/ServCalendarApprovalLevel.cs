/*
 * Stored numbers start at 1; unknown numbers read back as Requested.
 */
namespace FO.Module_Serv {
	public enum ServCalendarApprovalLevel {
		Requested = 1,
		Approved = 2,
		Refused = 3
	}
}
