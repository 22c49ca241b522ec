/*
 * Plain data holder for a message: id, date, order number, subject and text.
 */
namespace FO.Online {
	using System;

	public class FOMessage {
		public int Id { get; set; }
		public DateTime Date { get; set; }
		public int OrderNum { get; set; }
		public string Subject { get; set; }
		public string Text { get; set; }
	}
}
